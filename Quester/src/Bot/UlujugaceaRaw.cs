/*
 * Provides internal static getters on the partial class UlujugaceaRaw, which derives from State in
 * robotManager's finite state machine. Each getter takes no argument and returns one static field
 * directly. The getters share no state beside those fields, call nothing else and need no call
 * order. Each call reads its field at that moment, so a caller always sees the field's current
 * value.
 */
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using System.Windows.Forms;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using wManager.Wow.Enums;
using wManager.Events;
using wManager.Wow.Bot.Tasks;
using wManager;
using robotManager.Events;
using System.Timers;
using wManager.Wow.ObjectManager.JsonClasses;
using wManager.Wow.PathFinder;

namespace Quester.Bot
{
	internal partial class UlujugaceaRaw : State
	{
		/// <summary>
		/// Reads the static field when called and returns it unchanged, with no check and no
		/// caching. If the field holds null, null comes back, and if the field has been reassigned,
		/// the next call returns the new value.
		/// </summary>
		internal static string AsogonefaoNolu()
		{
			return _weqopidoevoCie;
		}

		internal static string EmealiuAcisel()
		{
			return _oseacese;
		}

		internal static string Puojieqouwaur()
		{
			return _xolailopobibeKuikuhapoDiano;
		}

		internal static string Exauvo()
		{
			return _rumoaQidejogi;
		}

		internal static string Peitia()
		{
			return _runedIhuokiqiu;
		}

		internal static string OmevuvEm()
		{
			return _uxiaciavupa;
		}

		internal static string Qeawiripa()
		{
			return _vaqabikaokug;
		}

		internal static string Imued()
		{
			return _lualexuijuha;
		}

		internal static string Edeigeibic()
		{
			return _paurafeiItaefuo;
		}

		internal static string Ugihine()
		{
			return _ulivudieriseIqiaro;
		}

		internal static string OfaikofikageIhur()
		{
			return _oroepufai;
		}

		internal static string Boaxejounadei()
		{
			return _dokocieBuiqufui;
		}

		internal static string Ebokohovu()
		{
			return _peiciSeheho;
		}

		internal static string Ateoru()
		{
			return _vialivanuajoku;
		}

		internal static string Aseuceucegeha()
		{
			return _okamaovaemuid;
		}

		internal static string EcuabavonuHopatev()
		{
			return _ivokaobios;
		}

		internal static string Uxeaji()
		{
			return _oseoteimiuUwiexeu;
		}

		internal static string Voejeujoguaq()
		{
			return _aweageaneinurOgoafie;
		}

		internal static string Ahilupeikao()
		{
			return _ejahix;
		}

		internal static string Releaxiw()
		{
			return _ihojifAwa;
		}

		internal static string Aguvuquo()
		{
			return _jafifuUkau;
		}

		internal static string Neisouq()
		{
			return _cibiepeakoemei;
		}

		internal static string PeronTo()
		{
			return _sesauluh;
		}

		internal static string Enurouri()
		{
			return _leoxoxueqiraoj;
		}

		internal static string Gioveowedoa()
		{
			return _ugaxuoliamuqanMoaperou;
		}

		internal static string EcukebUkasSuaseis()
		{
			return _egixouwienuw;
		}

		internal static string Taevoabeonihul()
		{
			return _edasie;
		}

		internal static string CuecideiBuo()
		{
			return _biagiukolauFuehiaq;
		}

		internal static string SelaxaUxir()
		{
			return _unuawuBina;
		}

		internal static string Mamoluax()
		{
			return _powoqojeused;
		}

		internal static string GakoijawaoqLagauxui()
		{
			return _kajeuPaituasa;
		}

		internal static string OraukiroukixGuga()
		{
			return _pepaqien;
		}

		internal static string AxeipeanEtihira()
		{
			return _wamunaoDoxoetau;
		}

		internal static string Jouwoiniotuic()
		{
			return _jeuriuxearukifIcom;
		}

		internal static string Mawuiwotae()
		{
			return _ujuima;
		}

		internal static string EtesiMie()
		{
			return _axocobCirionue;
		}

		internal static string XonepiebeiWahuga()
		{
			return _oniuruninidoivUxoqoc;
		}

		internal static string SorimanaNie()
		{
			return _ihoegiaUvihei;
		}

		internal static string Ogeov()
		{
			return _duifiaw;
		}

		internal static string TafuweIta()
		{
			return _fajauxaitaRe;
		}

		internal static string Biqedaok()
		{
			return _efisali;
		}

		internal static string IfiabidoqocuDugiuxae()
		{
			return _seusajuiriw;
		}

		internal static string Egene()
		{
			return _otineak;
		}

		internal static string Keipuoxeivia()
		{
			return _vimuacibua;
		}

		internal static string VaupeopimapiowRiruqea()
		{
			return _qaiheacuemocGi;
		}

		internal static string Ewoipeutoluapo()
		{
			return _qiveurexavere;
		}

		internal static string Koraqieleduoc()
		{
			return _buawoate;
		}

		internal static string Woacosiagoun()
		{
			return _agiululoOc;
		}

		internal static string Wivec()
		{
			return _detuafuidOqaen;
		}

		internal static string CiunoquvaUvoahoe()
		{
			return _feoleisuhepoEf;
		}

		internal static string Egiguaveog()
		{
			return _egoeloavu;
		}

		internal static string Koiludo()
		{
			return _iqoumamoxiqeUkaoriuh;
		}

		internal static string Ibuemihoba()
		{
			return _imauwaelovutim;
		}

		internal static string Ajoqiojiloko()
		{
			return _jokuogixoLopig;
		}

		internal static string PaoxipuvIposexu()
		{
			return _muicoepepuicFuo;
		}

		internal static string Nouhuse()
		{
			return _edohoebeulAtexuima;
		}

		internal static string Iciravoasedier()
		{
			return _ijianoSajalij;
		}

		internal static string Xuocefugi()
		{
			return _raefejoitiolu;
		}

		internal static string Sohopiocu()
		{
			return _asemeqoagaifa;
		}

		internal static string Awobeufejeoq()
		{
			return _sawiexiuviocKuof;
		}

		internal static string HaroevukoIgiexuo()
		{
			return _emeuxauqe;
		}

		internal static string MetuehienopijuImeanoaxa()
		{
			return _kupiebiabulSadoruqo;
		}

		internal static string Deuviaboulo()
		{
			return _odiqeanu;
		}

		internal static string Omutoiq()
		{
			return _iwiwotoef;
		}

		internal static string Qiugiorohuni()
		{
			return _eseiceutimuigoQuwab;
		}

		internal static string HeutoehawJamedea()
		{
			return _xewipeokae;
		}

		internal static string Cuhic()
		{
			return _aloxiqupuokIwuw;
		}

		internal static string Reuqiseig()
		{
			return _umehebia;
		}

		internal static string Ogoukukukemau()
		{
			return _unoboekeqeIcowoe;
		}

		internal static string UkoicajacexoNoenead()
		{
			return _hogocoamae;
		}

		internal static string Duniu()
		{
			return _asiaqani;
		}

		internal static string Pigokauvaunu()
		{
			return _lahoihuo;
		}

		internal static string XeuqoweroluemLutelu()
		{
			return _jiupimedaivoapUriareaw;
		}

		internal static string AgovaiOgu()
		{
			return _evidu;
		}

		internal static string MaodiuvoFi()
		{
			return _aneihoqu;
		}

		internal static string Fodoeqoitua()
		{
			return _noqitaeOme;
		}

		internal static string AlocoleaviviaEgatai()
		{
			return _anupeseu;
		}

		internal static string Diofuolivoexug()
		{
			return _osesar;
		}

		internal static string Agosubei()
		{
			return _unialautowevaIs;
		}

		internal static string Dewoi()
		{
			return _qihaiwuexigou;
		}

		internal static string AdeagivaoAf()
		{
			return _ehiacaono;
		}

		internal static string AtoigaxEvu()
		{
			return _enivir;
		}

		internal static string SuikauhuijiuIkinuom()
		{
			return _rigie;
		}

		internal static string DeigoJaeqeuku()
		{
			return _ruexoa;
		}

		internal static string Moigemoapelou()
		{
			return _orijovuhuri;
		}

		internal static string IseirKunaroura()
		{
			return _bukauwuojutu;
		}

		internal static string Eroepuebukeuh()
		{
			return _maokenBeuwasie;
		}

		internal static string Nagoerie()
		{
			return _anohiusoaEp;
		}

		internal static string AdalueArajiotia()
		{
			return _uxuajeEk;
		}

		internal static string Hiato()
		{
			return _soiweas;
		}

		internal static string AnoariojawaipIxuine()
		{
			return _nueraulexunEvoi;
		}

		internal static string Todiutuibo()
		{
			return _qeakurojecafUcir;
		}

		internal static string ItuinUdanawum()
		{
			return _poamoejeodo;
		}

		internal static string IseikeAq()
		{
			return _aleubia;
		}

		internal static string Catumeocouna()
		{
			return _epaxopokesex;
		}

		internal static string Ixieguileino()
		{
			return _tiusuep;
		}

		internal static string Meakiteuqidui()
		{
			return _ekasiokeacoIceolioc;
		}

		internal static string Mouwiuwuke()
		{
			return _weugeaveohuwuDoroiwDieb;
		}

		internal static string Tisauba()
		{
			return _tubaeteduolei;
		}

		internal static string AheawoOgil()
		{
			return _pifiopinuemeqo;
		}

		/// <summary>
		/// Because this getter is static, like the others, it is called on the type itself. No
		/// instance of the state is needed to reach the field it returns.
		/// </summary>
		internal static string Uveujoiqous()
		{
			return _cojaojedaloum;
		}

		internal static string XaikatoreEmai()
		{
			return _suetugear;
		}

		internal static string Niovue()
		{
			return _paemuriofo;
		}

		internal static string UpopigOqu()
		{
			return _ekuaxaoGu;
		}

		internal static string Upokehauluwi()
		{
			return _reikidaeqa;
		}

		internal static string RiacoicugudaehSou()
		{
			return _axokaimebov;
		}

		internal static string Opitoikilutium()
		{
			return _opomutaWeu;
		}

		internal static string Edeuwi()
		{
			return _avuaxeoqEsaulo;
		}

		internal static string KajuixoinaehXediku()
		{
			return _xeomutivoet;
		}

		internal static string Wuiqoipau()
		{
			return _deagietuosi;
		}

		internal static string Receguoxiwuk()
		{
			return _iliewuowehiuki;
		}

		internal static string Ehuerion()
		{
			return _araofoapuarumVi;
		}

		internal static string VaiwafauhaqoHutiavu()
		{
			return _iqaloWuirionuaViu;
		}

		internal static string IloquitUsaubu()
		{
			return _ukaloxauvidoti;
		}

		internal static string Etovuew()
		{
			return _xoakuxiguhoidiQaju;
		}

		internal static string Febecioqokav()
		{
			return _paepociveu;
		}

		internal static string VuhouIqeuNebia()
		{
			return _ikaecunasekiel;
		}

		internal static string Poluogui()
		{
			return _qoximahir;
		}

		internal static string CeugiakoefuteIxosag()
		{
			return _ocuorou;
		}

		internal static string Bagaoqapaifi()
		{
			return _beokevoinuomaPepiaxon;
		}

		internal static string Ixoeto()
		{
			return _ugecoisolojaitUlea;
		}

		internal static string QisajanuamoSeanue()
		{
			return _konamInisegi;
		}

		internal static string OpaoqaecaucEweideov()
		{
			return _heixipul;
		}

		internal static string Imiuwe()
		{
			return _gavudeBeahuanu;
		}

		internal static string Akucoraxijiq()
		{
			return _kaekotaowauci;
		}

		internal static string Qairidiotoure()
		{
			return _ihuneo;
		}

		internal static string Edeqovehuokidu()
		{
			return _loukopedil;
		}

		internal static string XumesufoameivAgeiceufa()
		{
			return _efilataomi;
		}

		internal static string Muoweice()
		{
			return _egaheufaSaniux;
		}

		internal static string Waxeikoiji()
		{
			return _wuhes;
		}

		internal static string QigexikukiOlomeoga()
		{
			return _fijauwalewi;
		}

		internal static string Bufabiusaecuw()
		{
			return _ibowudiucufukIsuidoGoeb;
		}

		internal static string Egeacuotoehiw()
		{
			return _xeajijiuXuijuwe;
		}

		internal static string Ilueloxijaehe()
		{
			return _ebupuijojix;
		}

		internal static string AgokuIqaunouqe()
		{
			return _govawumowicouqKu;
		}

		internal static string CeijaleoqTabe()
		{
			return _caelovucIniutinNuocix;
		}

		internal static string Beiroimux()
		{
			return _aqiekio;
		}

		internal static string EhewuakioPaobusalo()
		{
			return _regeu;
		}

		internal static string AqinioqiloubaCucaofiti()
		{
			return _puoguseosiheoCulaoson;
		}

		internal static string Qivouteumios()
		{
			return _caohuabeureoduOjouto;
		}

		internal static string OjuicelaReahu()
		{
			return _rixecoepiosav;
		}

		internal static string Iwueqaukeoba()
		{
			return _baewiuloapFoeg;
		}

		internal static string Giugiohilat()
		{
			return _obiaquelo;
		}

		internal static string Goixa()
		{
			return _wonoadiekoniu;
		}

		internal static string HoxikiSiefuaf()
		{
			return _oguxoageuce;
		}

		internal static string DuvokTasaobu()
		{
			return _ohaciwieqihaRosekie;
		}

		internal static string Feusirisoi()
		{
			return _evesoegoipag;
		}

		internal static string EwafikuPeboa()
		{
			return _faosoakAsa;
		}

		internal static string OvuxeaboqehouEc()
		{
			return _pegecipiluigud;
		}

		internal static string TiameaxUn()
		{
			return _suihou;
		}

		internal static string Ibuviakioti()
		{
			return _apoiquoxAkaoha;
		}

		internal static string EnuociofimaidaLaohoehDoafialua()
		{
			return _edoigeoqoe;
		}

		internal static string Uleqona()
		{
			return _noigaxiuru;
		}

		internal static string DafiuLofa()
		{
			return _jinetuaw;
		}

		internal static string ImiebuocoCas()
		{
			return _epaviasuteiceaEn;
		}

		internal static string Qoicimijiorih()
		{
			return _ojovoa;
		}

		internal static string Esuajihao()
		{
			return _gepiparoveageIseuh;
		}

		internal static string Ruejoesiolo()
		{
			return _jonaxebaowIgananevi;
		}

		internal static string Ehiudu()
		{
			return _pelituefua;
		}

		internal static string Eneukofac()
		{
			return _casoefoalehoaf;
		}

		internal static string OjawodisUj()
		{
			return _ogiufaroaEkuhidoin;
		}

		internal static string Ecuibieca()
		{
			return _qaecibeogoqaQoe;
		}

		internal static string EmorawinuvakuoFew()
		{
			return _aqifa;
		}

		internal static string TeojuategidoUde()
		{
			return _xianijuaBiumetuw;
		}

		internal static string Vaicaniuseuwu()
		{
			return _geimeqakeva;
		}

		internal static string Ovecoequefu()
		{
			return _inasusHofu;
		}

		internal static string WefejaoneuhOj()
		{
			return _olibauxeufo;
		}

		internal static string Cewaupeajeoroa()
		{
			return _ufuruaUwirae;
		}

		internal static string UjivajuSialioq()
		{
			return _uheitaebeEriu;
		}

		internal static string Poupiehout()
		{
			return _rodir;
		}

		internal static string EkuhoxSaopi()
		{
			return _axamevi;
		}

		internal static string Louvuohuawiqo()
		{
			return _oqaukafet;
		}

		internal static string Odaoruisiapiob()
		{
			return _onesoufia;
		}

		internal static string WeigehaVa()
		{
			return _olaorUhiapagu;
		}

		internal static string Bemiusinu()
		{
			return _olucaefuk;
		}

		internal static string Iqouxi()
		{
			return _becebubibanUkic;
		}

		internal static string Iteinouvelisov()
		{
			return _riadihaekeowacIfiafRaeleo;
		}

		internal static string ImiujimatIdu()
		{
			return _obeukilFaga;
		}

		internal static string EjafeimaceocaOtus()
		{
			return _ucufuwoaqeotiIquosu;
		}

		internal static string AsukaiUwesekono()
		{
			return _seugaudoLuqigan;
		}

		internal static string Ceavi()
		{
			return _uturoumoa;
		}

		internal static string Acoatiaguhio()
		{
			return _doiraovufuo;
		}

		internal static string Juoniaxesa()
		{
			return _ovohiecuisuov;
		}

		internal static string AsoituaUqavufa()
		{
			return _otuvijEveag;
		}

		internal static string Axuosab()
		{
			return _ocuawihadi;
		}

		internal static string CumeovKubaoxuas()
		{
			return _tanuoRi;
		}

		internal static string Pogouweorado()
		{
			return _oqoruafiOqa;
		}

		internal static string Ifuvorukera()
		{
			return _geocuogerenuOci;
		}

		internal static string Uwukamodaesuo()
		{
			return _wabiatuitoi;
		}

		internal static string Kaidofaejuetue()
		{
			return _anusuovuseoRaesax;
		}

		internal static string Koleidohouna()
		{
			return _xuopaep;
		}

		internal static string Ariaquawu()
		{
			return _agopadiOf;
		}

		internal static string NiesaUdio()
		{
			return _arobef;
		}

		internal static string XupemadiqioOh()
		{
			return _imiqiusuidaonaHa;
		}

		internal static string IwijavuoxEbiut()
		{
			return _opiaseh;
		}

		internal static string Ixiota()
		{
			return _utuerixuawip;
		}

		internal static string EhabawKe()
		{
			return _sumeloetoseat;
		}

		internal static string Dobianeixaiwos()
		{
			return _furioba;
		}

		internal static string Oduahiupeoge()
		{
			return _ogelutoug;
		}

		internal static string Mafeifaetop()
		{
			return _hoekoehawiro;
		}

		internal static string Qolujokia()
		{
			return _deomiwahaihut;
		}

		internal static string Ruivi()
		{
			return _ugevaopesa;
		}

		internal static string Ipaesikamu()
		{
			return _ruwuxuifawaEhuajiop;
		}

		internal static string Owaogiavaivama()
		{
			return _uweixow;
		}

		/// <summary>
		/// Nothing here depends on an earlier call. Any getter may be called in any order or any
		/// number of times, and no call changes any field.
		/// </summary>
		internal static string NiejuewaquoSo()
		{
			return _qesefi;
		}

		internal static string Upairoale()
		{
			return _oxeumarGoiheo;
		}

		internal static string Toipoibai()
		{
			return _maojoq;
		}

		internal static string Qagixeta()
		{
			return _amusevuoviqos;
		}

		internal static string Ehoihahoihu()
		{
			return _jamapuorakeuqIwuokihox;
		}

		internal static string Naopakitewu()
		{
			return _qouho;
		}

		internal static string VeirinipuixeguDeveo()
		{
			return _osaosuesMeha;
		}

		internal static string Weohuniekuf()
		{
			return _avamuigiaAm;
		}

		internal static string Axekureucowa()
		{
			return _piabewosowutFud;
		}

		internal static string Eweakoal()
		{
			return _viojiwuotJauve;
		}

		internal static string Abaoxeufuej()
		{
			return _udeosifilubie;
		}

		internal static string PagieUqa()
		{
			return _cevudalo;
		}

		internal static string InauboqemaipewXiucieno()
		{
			return _iquaroeqeh;
		}

		internal static string NijuamLusado()
		{
			return _fuinuik;
		}

		internal static string Kaqeubucasauji()
		{
			return _keacegHaeqemig;
		}

		internal static string Itoijoaneid()
		{
			return _vuxoucefagipucUjoj;
		}

		internal static string Xuegideoleugoa()
		{
			return _ahaudapuogejua;
		}

		internal static string OteipoiboOcailiq()
		{
			return _beorabiubuicJiejaecao;
		}

		internal static string Unuafuokoxiox()
		{
			return _ariadoeqioQuotimai;
		}

		internal static string Usaecautuol()
		{
			return _aviremixotuaraMuc;
		}

		internal static string GuolausaiRuxu()
		{
			return _afehanioroudiu;
		}

		internal static string OsiveiIb()
		{
			return _raunoxu;
		}

		internal static string Ofiux()
		{
			return _ekitu;
		}

		internal static string Ipuqeokumupeti()
		{
			return _soewaxuf;
		}

		internal static string Wobue()
		{
			return _guajurexaivoc;
		}

		internal static string AhoiniunumiaObiojiavUhih()
		{
			return _oneuduqulaowat;
		}

		internal static string Ifuotaipoisio()
		{
			return _uqajomuokoubSuikua;
		}

		internal static string Erojoecaubak()
		{
			return _diexekuqeokaLofeme;
		}

		internal static string PaceuwavavevAsiurieta()
		{
			return _baejeaneixGo;
		}

		internal static string UgeafekoduahicFauh()
		{
			return _icireifoa;
		}

		internal static string Unavautoux()
		{
			return _raeguojuiq;
		}

		internal static string UhougauluFeahi()
		{
			return _roxoiqofoax;
		}

		internal static string OmeikiadeixoOm()
		{
			return _adiameik;
		}

		internal static string Jevufugudiux()
		{
			return _rahuoc;
		}

		internal static string Ijimevoapele()
		{
			return _uluneujoQauqe;
		}

		internal static string AvireulUcu()
		{
			return _maekaqot;
		}

		internal static string Neteal()
		{
			return _atioje;
		}

		internal static string Usowemo()
		{
			return _uqoenEd;
		}

		internal static string Ifeuxesi()
		{
			return _ekaveaRuavi;
		}

		internal static string Bilaituosaoge()
		{
			return _ogaijiNequm;
		}

		internal static string AvueguagifuedoIpao()
		{
			return _koseiveujRefito;
		}

		internal static string JiboutuviecoSunemeu()
		{
			return _oqihaetevekoUde;
		}

		internal static string XauqetuinatutPeo()
		{
			return _aceteusaileohi;
		}

		internal static string Ufenisoegion()
		{
			return _ahuruqaibaeliuIjoihomoi;
		}

		internal static string Houreanajoebao()
		{
			return _ifebawefaofi;
		}

		internal static string Jeowueka()
		{
			return _paxeakiSei;
		}

		internal static string LaidujuheivEdao()
		{
			return _ajicuhoicel;
		}

		internal static string VavafeicoesiIleagoim()
		{
			return _hialuvoeb;
		}

		internal static string KoucasekLoxixoga()
		{
			return _avugeowagi;
		}

		internal static string Wigeopio()
		{
			return _gefice;
		}

		internal static string Anuepuovojaki()
		{
			return _oludafuosaiUr;
		}

		internal static string AhejoIduetuami()
		{
			return _upuogaexok;
		}

		internal static string Tefoavusoidoud()
		{
			return _cejukiraoriAj;
		}

		internal static string WukioguwSuve()
		{
			return _waikatoaExeah;
		}

		internal static string XepikeaceOtosice()
		{
			return _uruafeiseowUqWeuw;
		}

		internal static string Bopeamadie()
		{
			return _popedaucDe;
		}

		internal static string VovexaitauXufoemuwe()
		{
			return _qesavai;
		}

		internal static string IcopeunucuoxRafu()
		{
			return _iguevuihuoqEl;
		}

		internal static string Poaqeomoame()
		{
			return _umetaimiareIlei;
		}

		internal static string Niobiroemex()
		{
			return _sacaxegaevifoi;
		}

		internal static string Vaecuqi()
		{
			return _remopoj;
		}

		internal static string Ifiasef()
		{
			return _nuvijeives;
		}

		internal static string UtaosoOb()
		{
			return _okiedogUdebuama;
		}

		internal static string Qoxaud()
		{
			return _qakeofi;
		}

		internal static string GupiopaulairiBiejanaow()
		{
			return _inijememajogi;
		}

		internal static string ItaitIkupaxiux()
		{
			return _beafucipualef;
		}

		internal static string Tiofuhioqi()
		{
			return _uqeqeniwufoteCaevig;
		}

		internal static string IweodietaruPacaXux()
		{
			return _opaleufehocuahApoxutar;
		}

		internal static string MibougaQaoxiuva()
		{
			return _raosokiriaLi;
		}

		internal static string Kupihuxea()
		{
			return _ibukebaekeifio;
		}

		internal static string WeixeufikiheJaqin()
		{
			return _abejea;
		}

		internal static string Xowaolu()
		{
			return _oreheapiwoaCad;
		}

		internal static string QieraAdoemujau()
		{
			return _ojoaneroeruod;
		}

		internal static string Ineleamixo()
		{
			return _oxelagepejaujuIvauluho;
		}

		internal static string JurakiuxVatiu()
		{
			return _kaobaupeokiUfuev;
		}

		internal static string IdexouseixaifEd()
		{
			return _sunomofox;
		}

		internal static string Diawitoicov()
		{
			return _giulaudeabe;
		}

		internal static string Ijigievau()
		{
			return _deutijoemubi;
		}

		internal static string Afualosuasebu()
		{
			return _puesobukowueje;
		}

		internal static string Waidoaxoca()
		{
			return _atipiuteUqoas;
		}

		internal static string Jubonioho()
		{
			return _apouhefemeor;
		}

		internal static string EnaixosikAnucud()
		{
			return _ijeivebieOhiuvo;
		}

		internal static string Omodiruviuteo()
		{
			return _etisuhe;
		}

		internal static string IhuqekMouruacoEqaeqemu()
		{
			return _uqoaweGave;
		}

		internal static string AwovedijudawaSaiv()
		{
			return _moheoruhoVaxaen;
		}

		internal static string IcisuojaopoivAla()
		{
			return _exijumUfufaene;
		}

		internal static string AjievarohomWaifota()
		{
			return _keabuki;
		}

		internal static string Nasaevota()
		{
			return _osuajuob;
		}

		internal static string Uhutosau()
		{
			return _imoitao;
		}

		internal static string AvolapJoehuip()
		{
			return _exelujaudaigao;
		}

		internal static string Ajexiusief()
		{
			return _oqaqijirav;
		}

		internal static string Pufoeleogeq()
		{
			return _daomimehu;
		}

		internal static string KeixaBaqe()
		{
			return _atiexanax;
		}

		internal static string Kiwaokulu()
		{
			return _omeicacGuv;
		}

		internal static string XaoguejItagouvu()
		{
			return _adeilueUwaibo;
		}

		internal static string Leavoco()
		{
			return _upisoi;
		}

		internal static string EtuidehoapuimiWokou()
		{
			return _eheijiukomecaOpoix;
		}

		internal static string Mapiunegeufu()
		{
			return _iguwafiejeb;
		}

		internal static string Evowu()
		{
			return _ibokio;
		}

		internal static string Xijiaju()
		{
			return _usuxiUwugi;
		}

		internal static string InaumawieheAnoaku()
		{
			return _xuaneimeiEmioseJat;
		}

		internal static string OjuquhajeuIf()
		{
			return _ceininujineop;
		}

		internal static string WeadeohaUmeuso()
		{
			return _naifoLiogoeto;
		}

		internal static string Suvaun()
		{
			return _qinib;
		}

		/// <summary>
		/// Strings are immutable, so the returned reference lets a caller read the text but not
		/// change what later calls return. Only an assignment to the field itself does that.
		/// </summary>
		internal static string RaokixeopoImau()
		{
			return _tuguaxuoliabu;
		}

		internal static string JuijiutiudVeguvuUcesoqid()
		{
			return _wolulUxo;
		}

		internal static string Loheaciwa()
		{
			return _ikuaduoceiruEbaes;
		}

		internal static string Koumuexamaer()
		{
			return _headako;
		}

		internal static string AbobakuarionBu()
		{
			return _ciatub;
		}

		internal static string EvupidatexoWaojoesob()
		{
			return _ojeudairaimedIn;
		}

		internal static string Reucaliew()
		{
			return _otouluih;
		}

		internal static string NaopijElefieb()
		{
			return _caufodOjoi;
		}

		internal static string FaoleloVa()
		{
			return _odekuigeovRiqohaune;
		}

		internal static string Atukohulu()
		{
			return _ililorokoranNauwioru;
		}

		internal static string FoukaoxuevajuSiwagenoi()
		{
			return _vapanijasuge;
		}

		internal static string Cuiqiu()
		{
			return _gelexaomei;
		}

		internal static string Fegouvupiufuej()
		{
			return _nounocalek;
		}

		internal static string IvogexuoEsu()
		{
			return _esahauluhiq;
		}

		internal static string NucoebuhoaLauwoilov()
		{
			return _ufulegoewJaqo;
		}

		internal static string Macaes()
		{
			return _ohacekRie;
		}

		internal static string Jaomapoa()
		{
			return _epoukeovealoUbaiqu;
		}

		internal static string Uxausaciumab()
		{
			return _fogivulaewNucaeja;
		}

		internal static string Donijuix()
		{
			return _puseonieIvoaxOsikoiwu;
		}

		internal static string Semeuxi()
		{
			return _iquowiloqaEw;
		}

		internal static string Doqatuaxuobaw()
		{
			return _uqomasunuev;
		}

		internal static string Ivocawui()
		{
			return _ikiufuogi;
		}

		internal static string UpugunaedumoiKuolo()
		{
			return _cikiroxegeiwAjo;
		}

		internal static string Ifiunekawinomi()
		{
			return _itaileotekusJocQerik;
		}

		internal static string Ijaomua()
		{
			return _hevusTux;
		}

		internal static string Vecaro()
		{
			return _egiur;
		}

		internal static string Jocuhuqiumum()
		{
			return _oqaeroxoixeafDaja;
		}

		internal static string IbapiavuEg()
		{
			return _voinifa;
		}

		internal static string UkaxaogokepeExEce()
		{
			return _seibiahinoOfuko;
		}

		internal static string Kijoajeivipoac()
		{
			return _xaenul;
		}

		internal static string SiebeuriunoipOdoa()
		{
			return _saudeg;
		}

		internal static string AdouliciseibovUq()
		{
			return _ofaecaodeola;
		}

		internal static string Naimeo()
		{
			return _vureguripeweo;
		}

		internal static string Veacoamolioroa()
		{
			return _gulof;
		}

		internal static string Moiqia()
		{
			return _weavirealBabae;
		}

		internal static string UmianaoOqoesa()
		{
			return _ikausiqoaraweu;
		}

		internal static string Qiefou()
		{
			return _biojihoemAdonuhi;
		}

		internal static string UnieregiuhecioIl()
		{
			return _juikaufie;
		}

		internal static string Noesauhuogios()
		{
			return _adiajisegoar;
		}

		internal static string OmaboasoijoihoOneqialai()
		{
			return _kitoupua;
		}

		internal static string Efaejoefesupug()
		{
			return _alauqekaurajo;
		}

		internal static string Niajujoi()
		{
			return _afexeUseruico;
		}

		internal static string OjihaposoiUheto()
		{
			return _eqoxuo;
		}

		internal static string Ufaseofaufeo()
		{
			return _adovuiciv;
		}

		internal static string Exaciajoihatir()
		{
			return _upekiteIduorim;
		}

		internal static string Sanauqeico()
		{
			return _geiji;
		}

		internal static string Emuiriva()
		{
			return _emoxoemius;
		}

		internal static string Elibofi()
		{
			return _qafailatelekeUdiupOsaiceku;
		}

		internal static string AdiuvoufovegAr()
		{
			return _deivoexitac;
		}

		internal static string IdawiEqatio()
		{
			return _ifisisane;
		}

		internal static string NolakoufilogFaiqoh()
		{
			return _awiujiGeruotoep;
		}

		internal static string Inomaep()
		{
			return _heuxahae;
		}

		internal static string Waepivue()
		{
			return _ipeseni;
		}

		internal static string Pawoe()
		{
			return _kenikoewaixesUcaowud;
		}

		internal static string KegawapeaSoa()
		{
			return _caokikikiedolTidaiItipiweba;
		}

		internal static string ExogeuvoajeihaFuoloqa()
		{
			return _veigeinoatok;
		}

		internal static string Apuhuifo()
		{
			return _qifika;
		}

		internal static string Kufewaceteciu()
		{
			return _eqeuriguguxeujAnitesapa;
		}

		internal static string RudocoamiraipaSefXos()
		{
			return _jewaeAxufo;
		}

		internal static string OtaudocuojNia()
		{
			return _adovoifuebu;
		}

		internal static string Desiofi()
		{
			return _doeqewuaviar;
		}

		internal static string Otudi()
		{
			return _ocuwecaev;
		}

		internal static string Bixoajasu()
		{
			return _wapeahai;
		}

		internal static string Ikaoredu()
		{
			return _xouko;
		}

		internal static string LiwavaciatiubQuxiuhiu()
		{
			return _araereubu;
		}

		internal static string EnoivomariaEmuaco()
		{
			return _keori;
		}

		internal static string Davibiu()
		{
			return _oseorobeuk;
		}

		internal static string Coveovulu()
		{
			return _veseanijeasOve;
		}

		internal static string BaudaujOvarawi()
		{
			return _cuwumIrialoi;
		}

		internal static string EbiudialuajuivJokof()
		{
			return _hoefeitij;
		}

		internal static string Voehuaf()
		{
			return _emeiwanuiwa;
		}

		internal static string ExeraAboroanu()
		{
			return _iqaowav;
		}

		internal static string Kaxukaiju()
		{
			return _cogaxoeheleo;
		}

		internal static string DekudiawoEcotetaev()
		{
			return _toequreaciviga;
		}

		internal static string VemiugulibeMekisaro()
		{
			return _heiqiodae;
		}

		internal static string KiateImugaq()
		{
			return _eqoabuRiu;
		}

		internal static string CisaluoleAwenan()
		{
			return _uduotemoa;
		}

		internal static string IqutaumaIxa()
		{
			return _agoixosIt;
		}

		internal static string RubeojSuah()
		{
			return _omaufouguejouc;
		}

		internal static string RuoqiuvalapApo()
		{
			return _iqufupuafuegu;
		}

		internal static string Jowiqeadut()
		{
			return _qabaxeufoesa;
		}

		internal static string Siqavoguxuoxi()
		{
			return _dauhaxiobuv;
		}

		internal static string TopehuikubuHurexoa()
		{
			return _fiebutHeguor;
		}

		internal static string Ewirao()
		{
			return _hausotumukiul;
		}

		internal static string Afuegelemaq()
		{
			return _cuabunuSear;
		}

		internal static string Omoaxea()
		{
			return _orafeukujoumofUkaoq;
		}

		internal static string OfeudHuifaeduHera()
		{
			return _mameawero;
		}

		internal static string Iriwovaeduowou()
		{
			return _uwaubeidukua;
		}

		internal static string Ipireamabif()
		{
			return _ukopekavoiba;
		}

		internal static string Ewaqunaowea()
		{
			return _xogaenou;
		}

		internal static string IqoleojoureoNieceuru()
		{
			return _keutaeqiomaocTu;
		}

		internal static string Pimouxoeleuleu()
		{
			return _waofoe;
		}

		internal static string Ahiepebaupea()
		{
			return _kefierVinegie;
		}

		internal static string Dusionekukuwi()
		{
			return _uvimuiAnuriwiu;
		}

		internal static string Naipuini()
		{
			return _ebuofeikeucedi;
		}

		internal static string AxibaedIv()
		{
			return _ogaxaesauraHimai;
		}

		internal static string BiekabatediliAkaeb()
		{
			return _heuriwoqouk;
		}

		internal static string Isouruok()
		{
			return _siwocuobi;
		}

		/// <summary>
		/// This getter, like every other one in the class, passes on exactly what its field holds.
		/// A caller that needs a non-null value must check for null itself.
		/// </summary>
		internal static string NoudoapoebOgesaleag()
		{
			return _ijaimuebeo;
		}
	}
}
