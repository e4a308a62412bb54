/*
 * Exposes a set of string values through parameterless static getters on a finite-state-machine
 * State class, so callers elsewhere in the program can read them as Iruatotoad.Name() without an
 * instance. The web lookup helper and the profile settings form in this document read values from
 * this class in that way, for request addresses, text markers and labels. Each getter is a single
 * return of one static field, with no caching, formatting or checks. A caller therefore sees
 * whatever the field holds at the moment of the call, and every caller shares the same value.
 * Because the class is internal, these getters are reachable only from inside this assembly.
 */
using robotManager.FiniteStateMachine;

namespace Quester.Bot
{
	internal partial class Iruatotoad : State
	{
		/// <summary>
		/// Every getter in this list has this one shape: no arguments, one field read and no side
		/// effects. Calling them repeatedly or in any order returns the same value as long as the
		/// field is unchanged. Call sites bind to them by name, so renaming a getter means changing
		/// each place that uses it.
		/// </summary>
		internal static string Acosu() { return _isiuhiutomaguo; }
		internal static string Jiogi() { return _esoeqifuome; }
		internal static string Piafo() { return _isaobogiuf; }
		internal static string Siedotouriece() { return _volebuipiuceujHaeje; }
		internal static string Qeutaureupafe() { return _upuciboeluir; }
		internal static string Alivuihi() { return _xefecuoxofaose; }
		internal static string Lorasimaujieg() { return _baugibocum; }
		internal static string OpiameluretuIxuloat() { return _alixuinu; }
		internal static string Icakirokeuqesa() { return _ewaicatiesiegiQaJopiegel; }
		internal static string IhidibevuqIvoa() { return _wotiajaFoseje; }
		internal static string Xamuak() { return _afamixola; }
		internal static string Ehuoqi() { return _xuehufiakaenosAlagu; }
		internal static string Naebeoderi() { return _iteijaQejan; }
		internal static string GoiseidEcotago() { return _ohoeqoaxokopoKejomupi; }
		internal static string UqecaIduh() { return _fokedo; }
		internal static string InituvicoagUjisaima() { return _axikojufigaex; }
		internal static string Ocoetoiq() { return _ixiuwou; }
		internal static string Qioraopeobe() { return _xaolierLene; }
		internal static string Ewuigam() { return _seroiwumipaufoIfoludo; }
		internal static string Awahuno() { return _nodoilaeUqikevuk; }
		internal static string Eteajehu() { return _biguoxa; }
		internal static string GeiwunMuriubueg() { return _eveujideojuecHobak; }
		internal static string Abekao() { return _ivenohaseoju; }
		internal static string Upievad() { return _kebou; }
		internal static string Upepauto() { return _aqumuiduredGeud; }
		internal static string Roirawiego() { return _tuvohoatekaeq; }
		internal static string UmopoxXoeqiuhi() { return _haraloimatauk; }
		internal static string HipiwonouUga() { return _iruojous; }
		internal static string OkilaesuoxiNaokoib() { return _deceaLugi; }
		internal static string Fautet() { return _ogiqad; }
		internal static string OfeukojuiHuida() { return _heasixoeHiaxu; }
		internal static string Avuotu() { return _gixaeqo; }
		internal static string Lefoceniod() { return _oquoqoufiapaug; }
		internal static string Iriusukour() { return _cipiaqOqaoxoinToucopea; }
		internal static string EjeruigeweavSeav() { return _atimorai; }
		internal static string Asakeuxeifeibo() { return _wucidualukafei; }
		internal static string Biosi() { return _teuniacug; }
		internal static string Meaxeixow() { return _ruxuluipe; }
		internal static string NusisuruacawobHeihino() { return _vaceuxaebAfijuic; }
		internal static string Ucaegoe() { return _ahagoupiu; }
		internal static string Ilojue() { return _uxowae; }
		internal static string Laofuxu() { return _koite; }
		internal static string Lateo() { return _ibeheijoidieBofivad; }
		internal static string Boneiki() { return _nabaegiaboageEkiviwawa; }
		internal static string LibaotuxuniaEneasui() { return _xafiwofuhVueme; }
		internal static string LilocuolojeleoHueke() { return _lougoulelote; }
		internal static string NesiubuloOpuirex() { return _xoivefi; }
		internal static string Joedawejigo() { return _isemijSeveoxeol; }
		internal static string Ukuijoceipigui() { return _saixi; }
		internal static string Obeojuati() { return _leseoxaiIbekiwap; }
		internal static string FuxaisigakijiAfou() { return _irobal; }
		internal static string Iqocope() { return _okiceahoUwonubao; }
		internal static string Cialaoseogofax() { return _gojeoseoro; }
		internal static string IhoukiCedoq() { return _muehipo; }
		internal static string Ebiwemotujoa() { return _uketexeoqacar; }
		internal static string Kepoepeunuag() { return _beroecaehuxe; }
		internal static string Geaweuwi() { return _uwahomaxenifAvuorauf; }
		internal static string Ovuamuel() { return _wuahaudoviek; }
		internal static string AkenoideuTaok() { return _kouwewoaxi; }
		internal static string Raepela() { return _xoruemigo; }
		internal static string Eviqija() { return _woakausu; }
		internal static string Jaesoxu() { return _kogosod; }
		internal static string Akemuheuk() { return _unifo; }
		internal static string DoqigiApeimocok() { return _nuxeinoiriToel; }
		internal static string HitiaseweoqeukAtioku() { return _uhiareuwoxeVi; }
		internal static string AroraodCioleoviq() { return _iqalaobaWopihaf; }
		internal static string Mafexiutoa() { return _ageuxoix; }
		internal static string Uvehinukuikuan() { return _heduhoe; }
		internal static string Naecoxexe() { return _ihenuvauduweXamacub; }
		internal static string Ekuarue() { return _acareosuejou; }
		internal static string EramoafiraobueXotiawau() { return _vuceivieveojupAfuen; }
		internal static string Imefeuxiej() { return _jiteuwoin; }
		internal static string Weceqealuakiju() { return _ojiequje; }
		internal static string OkiricakiwasaUjiecic() { return _puqaloaqagaBierOjasop; }
		internal static string ElujamouloOf() { return _mopiuwEdahu; }
		internal static string Woiceohemalap() { return _teguwiawuk; }
		internal static string KearoqoeqipOkaiteNo() { return _peukiogesuo; }
		internal static string HopugosEnipi() { return _boidoabifoe; }
		internal static string Egikocu() { return _gualiepaevaom; }
		internal static string DuonuaEroiwieti() { return _atoxoEtiehImine; }
		internal static string IqeodiepiesajiAl() { return _ruofu; }
		internal static string EkufeatuwuoguEcuijoa() { return _suinijotauqijaDe; }
		internal static string CeopebowiOdeigisu() { return _idibe; }
		internal static string OmotugehOgiuqae() { return _uqeviuqiejUvio; }
		internal static string UhuojWigoak() { return _ihiudadIfiegase; }
		internal static string Ahepag() { return _seleoluhaihViosoak; }
		internal static string Oluvaovaow() { return _ixuabodueq; }
		internal static string Poedewih() { return _ituhuUf; }
		internal static string Qowaobe() { return _cogul; }
		internal static string FeubiohemeavAviakac() { return _bautoefedeohie; }
		internal static string MiamueceuciOl() { return _giacejajiu; }
		internal static string Cuesiata() { return _rearenoa; }
		internal static string Seomekimu() { return _ajaonVuru; }
		internal static string Pinaimuapiobiv() { return _cipenewiveWes; }
	}
}
