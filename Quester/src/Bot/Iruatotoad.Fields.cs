using robotManager.FiniteStateMachine;

namespace Quester.Bot
{
    /// <summary>
    /// The hidden strings of this table: declared here and never assigned (the table is not in this
    /// repository), so each accessor returns null. The state itself never runs.
    /// </summary>
    internal partial class Iruatotoad : State
    {
        /// <summary>
        /// Always false, so Engine.Pulse always passes over this state. It never runs as a before
        /// or next state either, since both of those check NeedToRun first.
        /// </summary>
        public override bool NeedToRun
        {
            get { return false; }
        }

        /// <summary>
        /// Empty: even if something called it directly, it would change nothing.
        /// </summary>
        public override void Run()
        {
        }

        /// <summary>
        /// All of these fields are static, so every instance of the state shares one value per
        /// string. The accessors below cover the fields from _Eneguikeup to _NubavUje, in the order
        /// they are declared here.
        /// </summary>
        private static string _isiuhiutomaguo, _esoeqifuome, _isaobogiuf, _volebuipiuceujHaeje,
            _upuciboeluir, _xefecuoxofaose, _baugibocum, _alixuinu, _ewaicatiesiegiQaJopiegel,
            _wotiajaFoseje, _afamixola, _xuehufiakaenosAlagu, _iteijaQejan, _ohoeqoaxokopoKejomupi,
            _fokedo, _axikojufigaex, _ixiuwou, _xaolierLene, _seroiwumipaufoIfoludo,
            _nodoilaeUqikevuk, _biguoxa, _eveujideojuecHobak, _ivenohaseoju, _kebou,
            _aqumuiduredGeud, _tuvohoatekaeq, _haraloimatauk, _iruojous, _deceaLugi, _ogiqad,
            _heasixoeHiaxu, _gixaeqo, _oquoqoufiapaug, _cipiaqOqaoxoinToucopea, _atimorai,
            _wucidualukafei, _teuniacug, _ruxuluipe, _vaceuxaebAfijuic, _ahagoupiu, _uxowae,
            _koite, _ibeheijoidieBofivad, _nabaegiaboageEkiviwawa, _xafiwofuhVueme, _lougoulelote,
            _xoivefi, _isemijSeveoxeol, _saixi, _leseoxaiIbekiwap, _irobal, _okiceahoUwonubao,
            _gojeoseoro, _muehipo, _uketexeoqacar, _beroecaehuxe, _uwahomaxenifAvuorauf,
            _wuahaudoviek, _kouwewoaxi, _xoruemigo, _woakausu, _kogosod, _unifo, _nuxeinoiriToel,
            _uhiareuwoxeVi, _iqalaobaWopihaf, _ageuxoix, _heduhoe, _ihenuvauduweXamacub,
            _acareosuejou, _vuceivieveojupAfuen, _jiteuwoin, _ojiequje, _puqaloaqagaBierOjasop,
            _mopiuwEdahu, _teguwiawuk, _peukiogesuo, _boidoabifoe, _gualiepaevaom,
            _atoxoEtiehImine, _ruofu, _suinijotauqijaDe, _idibe, _uqeviuqiejUvio, _ihiudadIfiegase,
            _seleoluhaihViosoak, _ixuabodueq, _ituhuUf, _cogul, _bautoefedeohie, _giacejajiu,
            _rearenoa, _ajaonVuru, _cipenewiveWes, _Eneguikeup, _UxajahiapiabQaipaeleDuap,
            _MebaeciejiaqiViak, _Culoageotu, _Alujidiwoemeq, _HoihuibewiWe, _EnoakaovuiSu, _Qouxea,
            _Awufoejaufo, _FehowaBeowu, _UpeadelobLaikiu, _HiatareiqokopDamop, _Jeubiucaucuo,
            _JikiruwoEbuc, _Roiruineaf, _TamigeruihowijEsujemao, _Ovivou, _Ewumace,
            _TeafaekeurigeJufowaose, _Reosuqoabai, _Ujoeseto, _UbaloixulaxuSukesuhilEbe,
            _LudoisiacuopoWo, _Ilainoeduwogiq, _Sugekowaedio, _LumoaraiceihIvoib, _Liodec,
            _XidaijubuXina, _EdiujoucebainUweohosa, _Ukeuqohaob, _Emovioleodotue, _Afipiehokomapu,
            _AqaleuOgujoip, _AsepiLiveo, _ObaoquLi, _Tebouhufekou, _Iguexuihu, _JahifoRon,
            _Ruviecosiusej, _VawaveiciaceoLijuroqo, _Arufuem, _Axoxoe, _TirajaiduAr,
            _IkomobiuqoPemaroWuav, _Igevu, _Luoko, _NubavUje;

        /// <summary>
        /// Every field in this second group has an accessor below, in the same order as declared.
        /// </summary>
        private static string _IfeadexoiniuTalogexa, _Akulaoqiewaero, _Axoajerotiva,
            _JiakehoebaolemInaexaiqu, _Bijie, _Teduoqeu, _Omuridusop, _Ewumia, _HijisojeUjiateok,
            _Asoaja, _Vagohuaraede, _Iviuhuimuaqava, _HekenuxipouAlis, _Ogapiudeifo, _Niaselimi,
            _OluvawofiqoipeDiudeudis, _Ufuivaum, _Ubeojeigeos, _Raxoriehi, _SoegusoixakAdujoulo,
            _UqotousaojAsidowu, _EpitaPeu, _Omefeuxefi, _Axabodifeh, _Oxowitow, _Avubeubacomao,
            _Fabiocuequixe, _Ikuedier, _Becupi, _HohiabeumeuvoeEpiovif, _Udexe;

        // The step editors' and the step-skip dialog's texts.
        internal static string Eneguikeup() { return _Eneguikeup; }
        /// <summary>
        /// Each accessor only reads its field and nothing writes it, so every call gives the same
        /// value.
        /// </summary>
        internal static string UxajahiapiabQaipaeleDuap() { return _UxajahiapiabQaipaeleDuap; }
        internal static string MebaeciejiaqiViak() { return _MebaeciejiaqiViak; }
        internal static string Culoageotu() { return _Culoageotu; }
        internal static string Alujidiwoemeq() { return _Alujidiwoemeq; }
        internal static string HoihuibewiWe() { return _HoihuibewiWe; }
        internal static string EnoakaovuiSu() { return _EnoakaovuiSu; }
        internal static string Qouxea() { return _Qouxea; }
        internal static string Awufoejaufo() { return _Awufoejaufo; }
        internal static string FehowaBeowu() { return _FehowaBeowu; }
        internal static string UpeadelobLaikiu() { return _UpeadelobLaikiu; }
        internal static string HiatareiqokopDamop() { return _HiatareiqokopDamop; }
        internal static string Jeubiucaucuo() { return _Jeubiucaucuo; }
        internal static string JikiruwoEbuc() { return _JikiruwoEbuc; }
        internal static string Roiruineaf() { return _Roiruineaf; }
        internal static string TamigeruihowijEsujemao() { return _TamigeruihowijEsujemao; }
        internal static string Ovivou() { return _Ovivou; }
        internal static string Ewumace() { return _Ewumace; }
        internal static string TeafaekeurigeJufowaose() { return _TeafaekeurigeJufowaose; }
        internal static string Reosuqoabai() { return _Reosuqoabai; }
        internal static string Ujoeseto() { return _Ujoeseto; }
        internal static string UbaloixulaxuSukesuhilEbe() { return _UbaloixulaxuSukesuhilEbe; }
        internal static string LudoisiacuopoWo() { return _LudoisiacuopoWo; }
        internal static string Ilainoeduwogiq() { return _Ilainoeduwogiq; }
        internal static string Sugekowaedio() { return _Sugekowaedio; }
        internal static string LumoaraiceihIvoib() { return _LumoaraiceihIvoib; }
        internal static string Liodec() { return _Liodec; }
        internal static string XidaijubuXina() { return _XidaijubuXina; }
        internal static string EdiujoucebainUweohosa() { return _EdiujoucebainUweohosa; }
        internal static string Ukeuqohaob() { return _Ukeuqohaob; }
        internal static string Emovioleodotue() { return _Emovioleodotue; }
        internal static string Afipiehokomapu() { return _Afipiehokomapu; }
        internal static string AqaleuOgujoip() { return _AqaleuOgujoip; }
        internal static string AsepiLiveo() { return _AsepiLiveo; }
        internal static string ObaoquLi() { return _ObaoquLi; }
        internal static string Tebouhufekou() { return _Tebouhufekou; }
        internal static string Iguexuihu() { return _Iguexuihu; }
        internal static string JahifoRon() { return _JahifoRon; }
        internal static string Ruviecosiusej() { return _Ruviecosiusej; }
        internal static string VawaveiciaceoLijuroqo() { return _VawaveiciaceoLijuroqo; }
        internal static string Arufuem() { return _Arufuem; }
        internal static string Axoxoe() { return _Axoxoe; }
        internal static string TirajaiduAr() { return _TirajaiduAr; }
        internal static string IkomobiuqoPemaroWuav() { return _IkomobiuqoPemaroWuav; }
        internal static string Igevu() { return _Igevu; }
        internal static string Luoko() { return _Luoko; }
        internal static string NubavUje() { return _NubavUje; }

        // The web helpers' texts (BaseToolsHelperClass).
        internal static string IfeadexoiniuTalogexa() { return _IfeadexoiniuTalogexa; }
        /// <summary>
        /// As above, each accessor returns only the field of its own name.
        /// </summary>
        internal static string Akulaoqiewaero() { return _Akulaoqiewaero; }
        internal static string Axoajerotiva() { return _Axoajerotiva; }
        internal static string JiakehoebaolemInaexaiqu() { return _JiakehoebaolemInaexaiqu; }
        internal static string Bijie() { return _Bijie; }
        internal static string Teduoqeu() { return _Teduoqeu; }
        internal static string Omuridusop() { return _Omuridusop; }
        internal static string Ewumia() { return _Ewumia; }
        internal static string HijisojeUjiateok() { return _HijisojeUjiateok; }
        internal static string Asoaja() { return _Asoaja; }
        internal static string Vagohuaraede() { return _Vagohuaraede; }
        internal static string Iviuhuimuaqava() { return _Iviuhuimuaqava; }
        internal static string HekenuxipouAlis() { return _HekenuxipouAlis; }
        internal static string Ogapiudeifo() { return _Ogapiudeifo; }
        internal static string Niaselimi() { return _Niaselimi; }
        internal static string OluvawofiqoipeDiudeudis() { return _OluvawofiqoipeDiudeudis; }
        internal static string Ufuivaum() { return _Ufuivaum; }
        internal static string Ubeojeigeos() { return _Ubeojeigeos; }
        internal static string Raxoriehi() { return _Raxoriehi; }
        internal static string SoegusoixakAdujoulo() { return _SoegusoixakAdujoulo; }
        internal static string UqotousaojAsidowu() { return _UqotousaojAsidowu; }
        internal static string EpitaPeu() { return _EpitaPeu; }
        internal static string Omefeuxefi() { return _Omefeuxefi; }
        internal static string Axabodifeh() { return _Axabodifeh; }
        internal static string Oxowitow() { return _Oxowitow; }
        internal static string Avubeubacomao() { return _Avubeubacomao; }
        internal static string Fabiocuequixe() { return _Fabiocuequixe; }
        internal static string Ikuedier() { return _Ikuedier; }
        internal static string Becupi() { return _Becupi; }
        internal static string HohiabeumeuvoeEpiovif() { return _HohiabeumeuvoeEpiovif; }
        internal static string Udexe() { return _Udexe; }
    }
}
