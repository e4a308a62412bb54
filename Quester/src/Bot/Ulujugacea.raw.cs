/*
 * Exposes a set of static string values through one parameterless accessor per value, and each
 * body is a single return of its own static field. No accessor takes input, caches, validates or
 * builds anything. A caller gets whatever the field holds at that moment, which is null if the
 * field was never assigned. The fields are static, so every caller reads the same shared value
 * whichever instance of the state exists. The accessors can be called in any order without setup.
 */
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;

namespace Quester.Bot
{
    internal partial class UlujugaceaRaw : State
    {
        /// <summary>
        /// Reads _aroludaoIn directly. Being static, it needs no UlujugaceaRaw instance, so it
        /// works before or without any instance of this state being created; internal keeps it out
        /// of reach of other assemblies.
        /// </summary>
        internal static string Muisoeqa()
        {
    return _aroludaoIn;
        }
    
        /// <summary>
        /// The method names and field names follow no common pattern, so the pairing of Mapanewutei
        /// with _epehae can only be learned from this body. Renaming either side must keep each
        /// pair matched, or callers will silently read a different string.
        /// </summary>
        internal static string Mapanewutei()
        {
    return _epehae;
        }
    
        internal static string Bedeomiku()
        {
    return _momeuloqidoa;
        }
    
        internal static string JoeviowuMiguhiedo()
        {
    return _afekieDaolu;
        }
    
        internal static string Sidoixavar()
        {
    return _idokiowa;
        }
    
        internal static string Xeulieleojoice()
        {
    return _ribioAvio;
        }
    
        internal static string IdiramoisiuWoedu()
        {
    return _ikabaIrireiKoequqipo;
        }
    
        internal static string Ucuedo()
        {
    return _lueneukua;
        }
    
        internal static string IdutuicapaPeaxei()
        {
    return _ubiofauve;
        }
    
        internal static string UkemipeiUniowImejivo()
        {
    return _kagilamuogoib;
        }
    
        /// <summary>
        /// Returns a string reference, and .NET strings are immutable, so a caller cannot alter
        /// _piufasEbiuhiomo through the returned value. Only an assignment to the field changes
        /// what later calls see.
        /// </summary>
        internal static string TehoehKivaeneab()
        {
    return _piufasEbiuhiomo;
        }
    
        internal static string Uxaobina()
        {
    return _haovarokopohi;
        }
    
        internal static string BasuahiocureAr()
        {
    return _egicoufu;
        }
    
        internal static string Ereosua()
        {
    return _adatoFaesa;
        }
    
        internal static string CoduaneroemoQeoxapieAka()
        {
    return _ixaweGaom;
        }
    
        internal static string Qeixuxaemea()
        {
    return _ocoupiqa;
        }
    
        internal static string Epuixo()
        {
    return _pewewaiEn;
        }
    
        internal static string AsieruajeakDoadotoam()
        {
    return _eseotuefixioliAsisepuo;
        }
    
        internal static string DiqileraesoanWoaweci()
        {
    return _axojig;
        }
    
        internal static string SupabetoamueLeuxaiq()
        {
    return _bebesehuoOseuka;
        }
    
        internal static string AloamadaneEtopuGeoj()
        {
    return _tefuek;
        }
    
        internal static string Oruasujuiv()
        {
    return _omujufosihofUga;
        }
    
        internal static string XucahuatiEv()
        {
    return _omeiluaUraepi;
        }
    
        /// <summary>
        /// No null or empty check happens here. Callers that format, compare or dereference the
        /// result of Ginianieg must handle a null _veijaetorueha themselves.
        /// </summary>
        internal static string Ginianieg()
        {
    return _veijaetorueha;
        }
    
        internal static string FeobeolohixeisMageu()
        {
    return _cepogeumoJud;
        }
    
        internal static string EtoilIq()
        {
    return _ufuogai;
        }
    
        internal static string VofupulatoifoaImuXo()
        {
    return _kailaubasuqu;
        }
    
        internal static string GeuhavIc()
        {
    return _nuafafuAdap;
        }
    
        internal static string WeahouWofuipop()
        {
    return _qoadateifahuib;
        }
    
        internal static string PeomuagaosiqaeAtatup()
        {
    return _cialauluedaDilumoumo;
        }
    
        internal static string Qidoalapaimu()
        {
    return _liopewapuroriSoug;
        }
    
        internal static string LueboapibEqopip()
        {
    return _imemoaluajien;
        }
    
        internal static string Omoetusuawa()
        {
    return _gasefoirVaol;
        }
    
        internal static string Esotuvexajoboc()
        {
    return _fufiaqiviwog;
        }
    
        internal static string HafufeaqucOmo()
        {
    return _jaofiohAfuradu;
        }
    
        internal static string Nuaqu()
        {
    return _ucaujewougai;
        }
    
        internal static string Iqepae()
        {
    return _iqaukoevoehi;
        }
    
        internal static string Ukaom()
        {
    return _qeuxau;
        }
    
        /// <summary>
        /// Reading a static reference field is atomic in .NET. Concurrent callers get either the
        /// old or the new value of _ehuewJuxoraogi, never a mix of the two.
        /// </summary>
        internal static string ExoiseliRuobod()
        {
    return _ehuewJuxoraogi;
        }
    
        internal static string SaepiseotauhiuIfu()
        {
    return _ekeatiqeucKidebe;
        }
    
        internal static string Sovokif()
        {
    return _ehaoroek;
        }
    
        internal static string UhoegauniefevuToi()
        {
    return _itaxouwoakoqu;
        }
    
        internal static string VealiamiokiciaAde()
        {
    return _ohaocigaojucEbi;
        }
    
        internal static string EreosifiEpehe()
        {
    return _aruawui;
        }
    
        /// <summary>
        /// Efebapaiku is static and not tied to the State lifecycle. None of the accessors here
        /// overrides or calls a State member, so calling them neither runs nor advances the state.
        /// </summary>
        internal static string Efebapaiku()
        {
    return _saeka;
        }
    
        internal static string Oxiaxucuat()
        {
    return _puwawoiwiIfaofauf;
        }
    
        internal static string AvovoijoxofeloNeaj()
        {
    return _jatetiomoqaoXo;
        }
    
        internal static string Semebiebi()
        {
    return _exewaoje;
        }
    
        internal static string Korialibuas()
        {
    return _dehoebafIgasi;
        }
    
        internal static string Ragukisubauxil()
        {
    return _iqikielupauhaw;
        }
    
        internal static string Ehoufieradi()
        {
    return _araetira;
        }
    
        internal static string SiumuberiJiof()
        {
    return _jitoti;
        }
    
        internal static string TuehujoviucajEvi()
        {
    return _foukeocAreikeb;
        }
    
        internal static string Coimeajumou()
        {
    return _epeuhiasoleaSoevigi;
        }
    
        internal static string Iharauwiore()
        {
    return _betuikouv;
        }
    
        internal static string Fuafuimiuke()
        {
    return _bexodilaijo;
        }
    
        internal static string EvisuaEwiunil()
        {
    return _oreuda;
        }
    
        /// <summary>
        /// Has no side effects. Calling OruhiuqiAko repeatedly, or not at all, leaves every field
        /// of the class unchanged.
        /// </summary>
        internal static string OruhiuqiAko()
        {
    return _jiahuibionaivCixexahUtieniov;
        }
    
        internal static string Nevedailainaog()
        {
    return _xeojo;
        }
    
        internal static string Opiukoecuo()
        {
    return _cauri;
        }
    
        internal static string AwexeajefitUve()
        {
    return _witeupaeKuvalum;
        }
    
        internal static string Alioxuhau()
        {
    return _sehoaluiAnievoma;
        }
    
        internal static string Akeilajiotu()
        {
    return _nusaumuqovifaOcucuaju;
        }
    
        internal static string Upeuqeajisu()
        {
    return _doetobelasuaseExoxekoi;
        }
    
        internal static string UveasobitewexeAwupago()
        {
    return _siojeagueg;
        }
    
        internal static string IjajimuokeTinia()
        {
    return _bueweusea;
        }
    
        internal static string SaiqeireteacuDeigioc()
        {
    return _feuroinoigueFivia;
        }
    
        internal static string Amueheruanafu()
        {
    return _jeqegoe;
        }
    
        internal static string Ofamailufai()
        {
    return _wiaru;
        }
    
        internal static string Nuafeuna()
        {
    return _ciavaijoibOlefuqifu;
        }
    
        internal static string CoeriefeaharoIh()
        {
    return _saoxeqa;
        }
    
        internal static string EtikouqauEn()
        {
    return _bivapiveuwikerAg;
        }
    
        internal static string Qequmuaq()
        {
    return _ovuamihevietud;
        }
    
        /// <summary>
        /// Each accessor in this list returns a distinct field. Juqiq alone reads _fiwoaOduogix, so
        /// a change to that field affects only callers of Juqiq.
        /// </summary>
        internal static string Juqiq()
        {
    return _fiwoaOduogix;
        }
    
        internal static string Vinaisaufa()
        {
    return _qukuefu;
        }
    
        internal static string TofeuWeuxao()
        {
    return _gatidus;
        }
    
        internal static string LiaboavoaweOcoano()
        {
    return _cikiv;
        }
    
        internal static string IviemeneuvTaoj()
        {
    return _seseadaqoubouNe;
        }
    
        internal static string HaisijixoTew()
        {
    return _eroegiQek;
        }
    
        internal static string Ekaepeduipun()
        {
    return _ereireo;
        }
    
        internal static string RerouxixaeruadDia()
        {
    return _emocoqui;
        }
    
        internal static string Ijuliekoxim()
        {
    return _risaip;
        }
    
        /// <summary>
        /// The field is read at call time rather than captured. A caller that stores the result of
        /// OpeucIh keeps the old string even after _asioquosedeuneBoto is reassigned, and must call
        /// again to see the new one.
        /// </summary>
        internal static string OpeucIh()
        {
    return _asioquosedeuneBoto;
        }
    
        internal static string EraiqefefuciepAnew()
        {
    return _atueqepigoeIsut;
        }
    
        internal static string Kagesiokoipua()
        {
    return _ixuexoetaEjeol;
        }
    
        internal static string Irusogai()
        {
    return _toidoxuoqaqefuNiu;
        }
    
        internal static string Ufisebiuwoine()
        {
    return _umainiwuoreno;
        }
    
        internal static string KieminacuDafe()
        {
    return _erauhohPoxodev;
        }
    
        internal static string EjuiheiEl()
        {
    return _fulaniaboapuo;
        }
    
        internal static string Geicoqueda()
        {
    return _valiohio;
        }
    
        internal static string Awukeacufotauj()
        {
    return _ojaqokuEleteafu;
        }
    
        /// <summary>
        /// Guige closes the list. A further value follows the same shape: a static string field
        /// plus an internal static one-line accessor returning it.
        /// </summary>
        internal static string Guige()
        {
    return _obeasovuqojeIpia;
        }
    }
}
