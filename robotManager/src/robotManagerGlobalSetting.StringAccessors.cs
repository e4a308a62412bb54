/*
 * Exposes static string fields of robotManagerGlobalSetting to code in the same assembly through
 * parameterless internal static methods, each method reading exactly one field. Every body is a
 * single read of its field at the moment of the call, returned as is, with no check, conversion,
 * caching or lock. The methods keep no state of their own and share nothing with one another
 * beyond the class's static fields, so no call order is needed and any of them may be called
 * first. What a caller receives depends only on what the field holds at that instant, which
 * includes null or an empty string if that is what it holds.
 */
using robotManager.Helpful;

namespace robotManager
{
	public partial class robotManagerGlobalSetting : Settings
	{
		/// <summary>
		/// Reads the field anew on each call instead of keeping a copy. If code in the class
		/// assigns a different string to the field between two calls, the second call returns the
		/// new one: a field changed from "a" to "b" after the first call yields "a", then "b".
		/// </summary>
		internal static string Ecupeohupoarei()
		{
			return robotManagerGlobalSetting._axopiuxid;
		}

		internal static string Aroatiuhea()
		{
			return robotManagerGlobalSetting._iloegoixocoSosu;
		}

		internal static string Utuivo()
		{
			return robotManagerGlobalSetting._janip;
		}

		internal static string Maijiqulaxau()
		{
			return robotManagerGlobalSetting._josivaocelewApaxi;
		}

		internal static string Baocoabixouhau()
		{
			return robotManagerGlobalSetting._anibukQaivIn;
		}

		internal static string AgiqianialHomaiceuh()
		{
			return robotManagerGlobalSetting._ujohaiquxuigo;
		}

		internal static string UriofueSuorugo()
		{
			return robotManagerGlobalSetting._ofuareabebiro;
		}

		internal static string Upoawefanem()
		{
			return robotManagerGlobalSetting._vamoiRobo;
		}

		internal static string EhuohoruAhuf()
		{
			return robotManagerGlobalSetting._anixou;
		}

		internal static string Jehev()
		{
			return robotManagerGlobalSetting._qinauw;
		}

		internal static string KuxaliuwaloalSeukun()
		{
			return robotManagerGlobalSetting._veulionipegiMa;
		}

		internal static string AlikuesaequRoxusuOfafo()
		{
			return robotManagerGlobalSetting._vameawuaheguis;
		}

		internal static string Culaexouqovehi()
		{
			return robotManagerGlobalSetting._esukaipAsuadu;
		}

		internal static string UcoatacoeqaukiIhaDouqeo()
		{
			return robotManagerGlobalSetting._orehuasetolo;
		}

		internal static string Hicuideuqafu()
		{
			return robotManagerGlobalSetting._doisofoejehaij;
		}

		internal static string Usievupei()
		{
			return robotManagerGlobalSetting._cibopoehimu;
		}

		internal static string Iboan()
		{
			return robotManagerGlobalSetting._ihuveurauveabEboikowa;
		}

		internal static string Noqaunoev()
		{
			return robotManagerGlobalSetting._ojuseawuweUlGuirora;
		}

		internal static string Udoroexeajege()
		{
			return robotManagerGlobalSetting._uciwoqJea;
		}

		internal static string BaxuovUfo()
		{
			return robotManagerGlobalSetting._loeniube;
		}

		internal static string Jougiopeqei()
		{
			return robotManagerGlobalSetting._hietuapu;
		}

		internal static string Junua()
		{
			return robotManagerGlobalSetting._ruojarubemaiEdaopouqa;
		}

		internal static string Xielevu()
		{
			return robotManagerGlobalSetting._noukewAfamem;
		}

		internal static string UnihuapuabNab()
		{
			return robotManagerGlobalSetting._amowot;
		}

		internal static string Kaojehioveq()
		{
			return robotManagerGlobalSetting._luxuedugaluJut;
		}

		internal static string Bigeliabioso()
		{
			return robotManagerGlobalSetting._uwiafeUnouluAcuonoh;
		}

		internal static string HoawoubDiufuwaba()
		{
			return robotManagerGlobalSetting._ejodopai;
		}

		internal static string RiceorIdiewuot()
		{
			return robotManagerGlobalSetting._haugega;
		}

		/// <summary>
		/// Has no null check. When the field holds null, null is returned, and a caller that then
		/// reads, say, Length gets a NullReferenceException in its own code, not here. Any caller
		/// that cannot accept null has to test the result itself.
		/// </summary>
		internal static string TinoxiniwievaiGi()
		{
			return robotManagerGlobalSetting._aveuvefevi;
		}

		internal static string Goebuxiferitaw()
		{
			return robotManagerGlobalSetting._ovaraeveahihea;
		}

		internal static string Voacomi()
		{
			return robotManagerGlobalSetting._axuiqesiEqepoluod;
		}

		internal static string Niabiacamodaoh()
		{
			return robotManagerGlobalSetting._sufuka;
		}

		internal static string BoironuokaufeuSoajudo()
		{
			return robotManagerGlobalSetting._axupaek;
		}

		internal static string Oburiolopuew()
		{
			return robotManagerGlobalSetting._odialoxoFeavaic;
		}

		internal static string Doimi()
		{
			return robotManagerGlobalSetting._ovokuitoaqoEd;
		}

		internal static string Beluanuijaimo()
		{
			return robotManagerGlobalSetting._ofiadokefuwuUguw;
		}

		internal static string Egouceudiufeta()
		{
			return robotManagerGlobalSetting._odioriequisGuq;
		}

		internal static string Uweawu()
		{
			return robotManagerGlobalSetting._ixaepeani;
		}

		internal static string Poebeaheuh()
		{
			return robotManagerGlobalSetting._bipie;
		}

		internal static string Ikujiuviuve()
		{
			return robotManagerGlobalSetting._oropakuipasufePuvuelu;
		}

		internal static string Emeiteuqailief()
		{
			return robotManagerGlobalSetting._owoije;
		}

		internal static string MoteacoedamuaHegilifil()
		{
			return robotManagerGlobalSetting._ilionaubiofaInao;
		}

		internal static string Newuoxuvuevuo()
		{
			return robotManagerGlobalSetting._dawubaucekailu;
		}

		internal static string Doivekoec()
		{
			return robotManagerGlobalSetting._arumoekeodaVu;
		}

		internal static string Ipokeijasou()
		{
			return robotManagerGlobalSetting._cavovuop;
		}

		internal static string EniopeomauheheAfaodiud()
		{
			return robotManagerGlobalSetting._nicepixioOhEvi;
		}

		internal static string HicugudoneJosefol()
		{
			return robotManagerGlobalSetting._mairorie;
		}

		internal static string AjovehiesIfu()
		{
			return robotManagerGlobalSetting._aloak;
		}

		internal static string Iqoep()
		{
			return robotManagerGlobalSetting._giecex;
		}

		internal static string Qenicowetogeu()
		{
			return robotManagerGlobalSetting._uwifaikejik;
		}

		internal static string Xaluijo()
		{
			return robotManagerGlobalSetting._wuidiapaitowoc;
		}

		internal static string SaoxusagitojifPupuwuo()
		{
			return robotManagerGlobalSetting._xijiewul;
		}

		internal static string Maboj()
		{
			return robotManagerGlobalSetting._afewoGa;
		}

		internal static string LoedapouwohSuec()
		{
			return robotManagerGlobalSetting._suabeunetei;
		}

		internal static string OmeuhieviOjo()
		{
			return robotManagerGlobalSetting._xualefoixievKujecedi;
		}

		internal static string Puofu()
		{
			return robotManagerGlobalSetting._fatigotTaetuah;
		}

		internal static string Ulumeuhadoinu()
		{
			return robotManagerGlobalSetting._oguvonehaQait;
		}

		internal static string Xoqaoje()
		{
			return robotManagerGlobalSetting._puliwaerei;
		}

		/// <summary>
		/// Hands back the stored string reference itself. C# strings are immutable, so nothing a
		/// caller does with the result can change what later calls return. Only a new assignment to
		/// the field can do that.
		/// </summary>
		internal static string Lavaxu()
		{
			return robotManagerGlobalSetting._apeifiawovWanefaq;
		}

		internal static string Jefoxiefuig()
		{
			return robotManagerGlobalSetting._beboqeobewaxaVeu;
		}

		internal static string IqatewExihuagDauvoxe()
		{
			return robotManagerGlobalSetting._lawis;
		}

		internal static string RubuovapioHicuo()
		{
			return robotManagerGlobalSetting._giusucicoiwa;
		}

		internal static string Axakuata()
		{
			return robotManagerGlobalSetting._orixiXe;
		}

		internal static string Viaseu()
		{
			return robotManagerGlobalSetting._avoilukuxeimosQakat;
		}

		internal static string Beseinup()
		{
			return robotManagerGlobalSetting._usefeiw;
		}

		internal static string GainokEweode()
		{
			return robotManagerGlobalSetting._peafepixuesOseofopof;
		}

		internal static string Okaumiwa()
		{
			return robotManagerGlobalSetting._qomuniafeojoifSeres;
		}

		internal static string Puadiohoiniumu()
		{
			return robotManagerGlobalSetting._direa;
		}

		internal static string Igeipapujie()
		{
			return robotManagerGlobalSetting._toemaesesuvMoejeIcopu;
		}

		internal static string AheoxesienoMa()
		{
			return robotManagerGlobalSetting._suawijeroquisi;
		}

		internal static string OwuosCin()
		{
			return robotManagerGlobalSetting._emeovuloMekoUna;
		}

		internal static string Jiogaveaniujio()
		{
			return robotManagerGlobalSetting._qabeuduefi;
		}

		internal static string JuwaoxotiXexuburie()
		{
			return robotManagerGlobalSetting._husoudaixausea;
		}

		internal static string Ivuoqa()
		{
			return robotManagerGlobalSetting._udaic;
		}

		internal static string BolouBeibihor()
		{
			return robotManagerGlobalSetting._ariugoaneafio;
		}

		internal static string PawuafinujUqiqaiguj()
		{
			return robotManagerGlobalSetting._sisiviucowod;
		}

		internal static string AwisisesuwOkutagiak()
		{
			return robotManagerGlobalSetting._vegiaj;
		}

		internal static string OraeduraheMiji()
		{
			return robotManagerGlobalSetting._daumeuf;
		}

		internal static string VuaqifawucKaos()
		{
			return robotManagerGlobalSetting._esiroeweh;
		}

		internal static string Elehuahag()
		{
			return robotManagerGlobalSetting._kioboanuotot;
		}

		internal static string Voicupeoveuwan()
		{
			return robotManagerGlobalSetting._iwoijoudi;
		}

		internal static string IkororaonagLiuxeneco()
		{
			return robotManagerGlobalSetting._ijehipoufIheufaelu;
		}

		internal static string Cijil()
		{
			return robotManagerGlobalSetting._xogesewijo;
		}

		internal static string XomienUpue()
		{
			return robotManagerGlobalSetting._ajiut;
		}

		internal static string Axoul()
		{
			return robotManagerGlobalSetting._paneofubikItoa;
		}

		internal static string Cikueqe()
		{
			return robotManagerGlobalSetting._miedegeareqaf;
		}

		internal static string KouvuxibiEnaol()
		{
			return robotManagerGlobalSetting._isowahaepiepuHedel;
		}

		internal static string Udiaribop()
		{
			return robotManagerGlobalSetting._kausaRuk;
		}

		/// <summary>
		/// Is internal, so only code compiled into the same assembly can call it. Is static, so it
		/// needs no instance of the settings class and gives the same answer no matter which
		/// Settings object, if any, the caller holds.
		/// </summary>
		internal static string OwiapialeOcehoub()
		{
			return robotManagerGlobalSetting._isacuejiuluoti;
		}

		internal static string GucavuhEwu()
		{
			return robotManagerGlobalSetting._eboumVeqiu;
		}

		internal static string Ecuxabuoveari()
		{
			return robotManagerGlobalSetting._ogoenipuiUnuwui;
		}

		internal static string IkiagujaOjeup()
		{
			return robotManagerGlobalSetting._itaetaiqaesief;
		}

		internal static string PomoeqoOraqa()
		{
			return robotManagerGlobalSetting._ibaisiepo;
		}

		internal static string UdoaqLu()
		{
			return robotManagerGlobalSetting._ubewoeweirijOli;
		}

		internal static string Afiqicuo()
		{
			return robotManagerGlobalSetting._efousek;
		}

		internal static string UwuexuapoiceGe()
		{
			return robotManagerGlobalSetting._ecoucinoacPon;
		}

		internal static string Cujewaih()
		{
			return robotManagerGlobalSetting._eloketerioLe;
		}

		internal static string Luefi()
		{
			return robotManagerGlobalSetting._akiadujeu;
		}

		internal static string EsilevijaFi()
		{
			return robotManagerGlobalSetting._isuceoOnojoe;
		}

		internal static string Iqoitotih()
		{
			return robotManagerGlobalSetting._oqeporaugoEdiboxu;
		}

		internal static string Tialeatatiq()
		{
			return robotManagerGlobalSetting._exehegOhuxow;
		}

		internal static string Eraqegaek()
		{
			return robotManagerGlobalSetting._fauhureif;
		}

		internal static string Biupeboil()
		{
			return robotManagerGlobalSetting._egautiJi;
		}

		internal static string UtahifecelHa()
		{
			return robotManagerGlobalSetting._keuko;
		}

		internal static string Ixipoej()
		{
			return robotManagerGlobalSetting._laivejuf;
		}

		internal static string IliguoxiefiupiSeovasour()
		{
			return robotManagerGlobalSetting._elifeadoipa;
		}

		internal static string UjiotohaikueFoha()
		{
			return robotManagerGlobalSetting._waujaIpokupuob;
		}

		internal static string EkipialaViqi()
		{
			return robotManagerGlobalSetting._lipolapopotouc;
		}

		internal static string Abeqoweivuamel()
		{
			return robotManagerGlobalSetting._liubuxuahKox;
		}

		internal static string AtibetuboukaigOroicupei()
		{
			return robotManagerGlobalSetting._iwotaihouOlouxotel;
		}

		internal static string OteuwexGodoapu()
		{
			return robotManagerGlobalSetting._asoqitWejaos;
		}

		internal static string Ekexixoxugugae()
		{
			return robotManagerGlobalSetting._ifimiowie;
		}

		internal static string PopuifiOkeovowus()
		{
			return robotManagerGlobalSetting._naucuorosoanEneoMa;
		}

		internal static string EjeicApoawi()
		{
			return robotManagerGlobalSetting._paexoapa;
		}

		internal static string Souvige()
		{
			return robotManagerGlobalSetting._ojiamenios;
		}

		internal static string AviagaihumaoviRukegosu()
		{
			return robotManagerGlobalSetting._waolapei;
		}

		internal static string Uliexojaufaiju()
		{
			return robotManagerGlobalSetting._liutal;
		}

		internal static string WosioIkovo()
		{
			return robotManagerGlobalSetting._jeuqepexu;
		}

		/// <summary>
		/// C# runs the class's static initialization before a static field is first read. So even
		/// the very first call sees the field as that initialization left it, never an
		/// uninitialized slot, whichever accessor happens to be called first.
		/// </summary>
		internal static string OfoewoEmiapie()
		{
			return robotManagerGlobalSetting._equiq;
		}

		internal static string GeileuluIjeqeol()
		{
			return robotManagerGlobalSetting._eseufeicinutuOle;
		}

		internal static string UlawiubAsuaqi()
		{
			return robotManagerGlobalSetting._utaecehaigahoVajoicWioqup;
		}

		internal static string Awiuwuige()
		{
			return robotManagerGlobalSetting._iwuidui;
		}

		internal static string Tuireu()
		{
			return robotManagerGlobalSetting._erisaoPaokuqua;
		}

		internal static string Wajiajajunuoc()
		{
			return robotManagerGlobalSetting._habuijewekoaUmoxiufoi;
		}

		internal static string WiuceocekeaImexi()
		{
			return robotManagerGlobalSetting._jiofekauguEleaneiwu;
		}

		internal static string EreivariqualiOp()
		{
			return robotManagerGlobalSetting._abuidonogikamIbo;
		}

		internal static string Coumoukie()
		{
			return robotManagerGlobalSetting._urokixasequla;
		}

		internal static string AfiqigeaBie()
		{
			return robotManagerGlobalSetting._otutoaqeqeoFihesoGui;
		}

		internal static string Gaobaiqawegem()
		{
			return robotManagerGlobalSetting._exehucoutavuHeaw;
		}

		internal static string UhuijuaTiox()
		{
			return robotManagerGlobalSetting._ibaureapeofem;
		}

		internal static string QiupeEhemahui()
		{
			return robotManagerGlobalSetting._oweahoboipounuEris;
		}

		internal static string OvededueEjimeafou()
		{
			return robotManagerGlobalSetting._mabaibiheixiMeukuixag;
		}

		internal static string GiefotubEsue()
		{
			return robotManagerGlobalSetting._cisiekiuboMuaNoguaroga;
		}

		internal static string ApoakadauwaogeLeifoug()
		{
			return robotManagerGlobalSetting._meivoOfauceuxa;
		}

		internal static string SageqiupeonUbaeq()
		{
			return robotManagerGlobalSetting._ukeceufuidoxoAgauko;
		}

		internal static string IfuoquaxiImuveala()
		{
			return robotManagerGlobalSetting._ehociseilidauAm;
		}

		internal static string Cajawoeqe()
		{
			return robotManagerGlobalSetting._uravieji;
		}

		internal static string NoujehaubutukaOnikitoeh()
		{
			return robotManagerGlobalSetting._sikaut;
		}

		internal static string AhiseamiumeqaQoja()
		{
			return robotManagerGlobalSetting._ofacaivoNeon;
		}

		internal static string Icujamejuqel()
		{
			return robotManagerGlobalSetting._adeiriOw;
		}

		internal static string Iboiwoiba()
		{
			return robotManagerGlobalSetting._veiviuceleoKixaojuif;
		}

		internal static string QiaxuivauwieEja()
		{
			return robotManagerGlobalSetting._ixoufeLaemeifa;
		}

		internal static string Uropiac()
		{
			return robotManagerGlobalSetting._otisuewa;
		}

		internal static string AkidiafociOpiaguUj()
		{
			return robotManagerGlobalSetting._uxoaqabeqih;
		}

		internal static string Uhaboxo()
		{
			return robotManagerGlobalSetting._unupoveopia;
		}

		internal static string Qoaru()
		{
			return robotManagerGlobalSetting._ijoesoulufuaUtuim;
		}

		internal static string LetiugikuovaOc()
		{
			return robotManagerGlobalSetting._hebaoconi;
		}

		internal static string NohodapisaUjiasobo()
		{
			return robotManagerGlobalSetting._vuoguonuom;
		}

		/// <summary>
		/// The read itself cannot throw. The one failure a caller can see here comes from static
		/// initialization: if the class's type initializer throws, this call raises
		/// TypeInitializationException. Every later use of the type fails the same way, because the
		/// runtime does not retry the initializer.
		/// </summary>
		internal static string EseudeoxuSo()
		{
			return robotManagerGlobalSetting._ahikufaroiceo;
		}

		internal static string EkuimoqoudaowaKo()
		{
			return robotManagerGlobalSetting._ucoliupoutuaj;
		}

		internal static string OquekuRu()
		{
			return robotManagerGlobalSetting._apeluepeowix;
		}

		internal static string RaenepogBoimie()
		{
			return robotManagerGlobalSetting._raoqifok;
		}

		internal static string Jaliekaco()
		{
			return robotManagerGlobalSetting._aqoteabuotaepa;
		}

		internal static string Acolifufoni()
		{
			return robotManagerGlobalSetting._ufihia;
		}

		internal static string LatuhaKuifuoki()
		{
			return robotManagerGlobalSetting._avoexeuha;
		}

		internal static string Ugereofudike()
		{
			return robotManagerGlobalSetting._teoqeog;
		}

		internal static string Uxumiov()
		{
			return robotManagerGlobalSetting._gehatimuewu;
		}

		internal static string Jodovabaibean()
		{
			return robotManagerGlobalSetting._baunoadafi;
		}

		internal static string Nexuefit()
		{
			return robotManagerGlobalSetting._oboebunuxeajieIdeutebep;
		}

		internal static string Pibaisutua()
		{
			return robotManagerGlobalSetting._ivocajicOhoimadedUmae;
		}

		internal static string Cuteqei()
		{
			return robotManagerGlobalSetting._omocoevoufaj;
		}

		internal static string Weogoute()
		{
			return robotManagerGlobalSetting._exosikekadu;
		}

		internal static string Ageaqeto()
		{
			return robotManagerGlobalSetting._inauhuabeluseoXa;
		}

		internal static string Ipaivufebirue()
		{
			return robotManagerGlobalSetting._teudiceumosu;
		}

		internal static string Famoa()
		{
			return robotManagerGlobalSetting._wowuwuevGef;
		}

		internal static string FobinoaluefauOpejuji()
		{
			return robotManagerGlobalSetting._xepeodiIpi;
		}

		internal static string Iheavaidonu()
		{
			return robotManagerGlobalSetting._waefo;
		}

		internal static string FudugepaevuaQuho()
		{
			return robotManagerGlobalSetting._ohiuqudou;
		}

		internal static string Esaev()
		{
			return robotManagerGlobalSetting._keiruiwiadeok;
		}

		internal static string Uneitohexun()
		{
			return robotManagerGlobalSetting._uvoeg;
		}

		internal static string HeadakoxikaigJio()
		{
			return robotManagerGlobalSetting._uqeroburaxikOhaijige;
		}

		internal static string Goqaw()
		{
			return robotManagerGlobalSetting._uvidueGin;
		}

		internal static string UwumeomicaTeo()
		{
			return robotManagerGlobalSetting._ruabiusDiciofuc;
		}

		internal static string Ohaux()
		{
			return robotManagerGlobalSetting._etasiveruq;
		}

		internal static string IsuineifoipaugHipuidu()
		{
			return robotManagerGlobalSetting._hojaux;
		}

		internal static string OhuicoureqBoiqoveop()
		{
			return robotManagerGlobalSetting._xeaqaum;
		}

		internal static string Cietaobai()
		{
			return robotManagerGlobalSetting._amioroceiq;
		}

		internal static string Jaorakuefuide()
		{
			return robotManagerGlobalSetting._utaigoixIkogauduv;
		}

		/// <summary>
		/// Has no side effects beyond that one-time initialization. Two calls with no assignment to
		/// the field in between return the very same reference, so object.ReferenceEquals on the
		/// two results is true. Callers may cache the result only as long as they accept missing a
		/// later change.
		/// </summary>
		internal static string AbuepuoqaefaUtiuxiwup()
		{
			return robotManagerGlobalSetting._onaucExiaxao;
		}

		internal static string Wifusanuwarou()
		{
			return robotManagerGlobalSetting._uruda;
		}

		internal static string Iraoduabimeiso()
		{
			return robotManagerGlobalSetting._sautebaseiguaEfui;
		}

		internal static string Ihoutaniur()
		{
			return robotManagerGlobalSetting._rusokicewetKeguqiva;
		}

		internal static string EfutoavDiu()
		{
			return robotManagerGlobalSetting._oteuxe;
		}

		internal static string Qeocaciax()
		{
			return robotManagerGlobalSetting._paetiufeufaq;
		}

		internal static string MaetiufiSo()
		{
			return robotManagerGlobalSetting._seomaemajon;
		}

		internal static string OmoucaigofenOsocawuke()
		{
			return robotManagerGlobalSetting._cuebo;
		}

		internal static string Uhilobucuac()
		{
			return robotManagerGlobalSetting._mosumihiog;
		}

		internal static string XaovaeceipaofiOhiotiepe()
		{
			return robotManagerGlobalSetting._usoineog;
		}

		internal static string Oraifefediopi()
		{
			return robotManagerGlobalSetting._meaneDukobuigo;
		}

		internal static string BepoefifaeceaWuacak()
		{
			return robotManagerGlobalSetting._jiurukicuibuiWuan;
		}

		internal static string Aqalihaowuim()
		{
			return robotManagerGlobalSetting._ficatamoiseume;
		}

		internal static string Uviabotorom()
		{
			return robotManagerGlobalSetting._coboukatakodeOwua;
		}

		internal static string Exiajuoqeme()
		{
			return robotManagerGlobalSetting._ebaugofiavBau;
		}

		internal static string WeosemujuiOwimiuq()
		{
			return robotManagerGlobalSetting._rixobebRi;
		}

		internal static string Buefed()
		{
			return robotManagerGlobalSetting._wivocixoebupa;
		}

		internal static string NuiqiotiteBeuma()
		{
			return robotManagerGlobalSetting._quluoroiweor;
		}

		internal static string Koivoexedaisa()
		{
			return robotManagerGlobalSetting._afufeuvea;
		}

		internal static string Iqiewiem()
		{
			return robotManagerGlobalSetting._daseuAgueh;
		}

		internal static string Ubaisicasa()
		{
			return robotManagerGlobalSetting._laiwiubatioxei;
		}

		internal static string EnagituojeohisAvopemu()
		{
			return robotManagerGlobalSetting._ajojeihaosione;
		}

		internal static string AboicolSiosur()
		{
			return robotManagerGlobalSetting._uvubagaodianogRaw;
		}

		internal static string Neasu()
		{
			return robotManagerGlobalSetting._uxotoPes;
		}

		internal static string AmebuneijTeim()
		{
			return robotManagerGlobalSetting._foumaodiUwoloe;
		}

		internal static string Weolean()
		{
			return robotManagerGlobalSetting._kourukauMumaliFae;
		}

		internal static string Egobopihulegiq()
		{
			return robotManagerGlobalSetting._lepotuadepiVeijubiu;
		}

		internal static string Fukovoatoeqe()
		{
			return robotManagerGlobalSetting._pibavoiwi;
		}

		internal static string XiabiEgiaxoulDoam()
		{
			return robotManagerGlobalSetting._imuqodefuqe;
		}

		internal static string Ukuiruilaci()
		{
			return robotManagerGlobalSetting._sicaivafihesiUvoa;
		}

		/// <summary>
		/// Reads one field per call, so calling several of these accessors one after another is not
		/// an atomic snapshot. If another accessor's field is reassigned between two such calls,
		/// the caller can end up holding an old value for one setting and a new value for another.
		/// </summary>
		internal static string Odahoruigil()
		{
			return robotManagerGlobalSetting._qaujuRoxiu;
		}

		internal static string Itupabioqai()
		{
			return robotManagerGlobalSetting._weajio;
		}

		internal static string EwainiocoiOteaduos()
		{
			return robotManagerGlobalSetting._uguhosoqNeuduxo;
		}

		internal static string Ufeaqiameape()
		{
			return robotManagerGlobalSetting._ifaoneluaKeleso;
		}

		internal static string Gauvoeherealoa()
		{
			return robotManagerGlobalSetting._ufoejasanid;
		}

		internal static string Ateuloelauguw()
		{
			return robotManagerGlobalSetting._ituheos;
		}

		internal static string Temautitioko()
		{
			return robotManagerGlobalSetting._laucudiwa;
		}

		internal static string EbudodukebDoumaxotu()
		{
			return robotManagerGlobalSetting._gegolaebuqoco;
		}

		internal static string Besaeso()
		{
			return robotManagerGlobalSetting._quomeimueweos;
		}

		internal static string Acitueweom()
		{
			return robotManagerGlobalSetting._utujoipiufo;
		}

		internal static string BunauvNiwu()
		{
			return robotManagerGlobalSetting._kauvioroikohuUjuli;
		}

		internal static string SabewaogoeBe()
		{
			return robotManagerGlobalSetting._etuvaomouxepeXiejemo;
		}

		internal static string Ipela()
		{
			return robotManagerGlobalSetting._xiqetelopoewa;
		}

		internal static string Ojues()
		{
			return robotManagerGlobalSetting._eqiceilub;
		}

		internal static string IkusiegocSiaxi()
		{
			return robotManagerGlobalSetting._buteiviobiejAduilauwi;
		}

		/// <summary>
		/// Names the field through the class name, which shows plainly that the field is static.
		/// The method has no parameters or locals, so the unqualified name would bind to the same
		/// field and behave identically.
		/// </summary>
		internal static string Owojegus()
		{
			return robotManagerGlobalSetting._uviqaih;
		}

		internal static string Edaona()
		{
			return robotManagerGlobalSetting._usiadaQaeloemu;
		}

		internal static string Ameakaos()
		{
			return robotManagerGlobalSetting._simiojifaxuo;
		}

		internal static string AkaoteBauj()
		{
			return robotManagerGlobalSetting._doevijuobanino;
		}

		internal static string Abaun()
		{
			return robotManagerGlobalSetting._ofagiosagoet;
		}

		internal static string Silumemuet()
		{
			return robotManagerGlobalSetting._iloroloAwieli;
		}

		internal static string Xohuoxeogio()
		{
			return robotManagerGlobalSetting._juqeucisuosi;
		}

		internal static string Biuciriniok()
		{
			return robotManagerGlobalSetting._eteopejiaxiu;
		}

		internal static string Edefeo()
		{
			return robotManagerGlobalSetting._esieminegugQu;
		}

		internal static string Uvuobaopotoa()
		{
			return robotManagerGlobalSetting._upesifaikaoriHuj;
		}

		internal static string ViwemeqaoxuDuolifo()
		{
			return robotManagerGlobalSetting._quobaoviodiqa;
		}

		internal static string Misua()
		{
			return robotManagerGlobalSetting._tieweugialeaxEjah;
		}

		internal static string IvaimuLuxosoaboTeom()
		{
			return robotManagerGlobalSetting._qileaq;
		}

		internal static string Egouq()
		{
			return robotManagerGlobalSetting._abutakovuig;
		}

		internal static string Gaqef()
		{
			return robotManagerGlobalSetting._hiavu;
		}

		/// <summary>
		/// Takes no lock. In .NET a read of an object reference is atomic, so when another thread
		/// assigns the field at the same moment, the caller gets either the whole old string or the
		/// whole new one, never a mixture. Which of the two it gets is not ordered against other
		/// threads' writes.
		/// </summary>
		internal static string Daugutofie()
		{
			return robotManagerGlobalSetting._ifeciat;
		}

		internal static string EgulejajitoegaAl()
		{
			return robotManagerGlobalSetting._oxiukoidabego;
		}

		internal static string Ohiupuse()
		{
			return robotManagerGlobalSetting._elewofo;
		}

		internal static string Unaoloipoaloe()
		{
			return robotManagerGlobalSetting._maosohSuniquc;
		}

		internal static string Onoedu()
		{
			return robotManagerGlobalSetting._ipudi;
		}

		internal static string Eqepu()
		{
			return robotManagerGlobalSetting._uxopawVix;
		}

		internal static string Esuifukidus()
		{
			return robotManagerGlobalSetting._ojecietuhieqohOqOf;
		}

		internal static string UdoheukiduHoewapap()
		{
			return robotManagerGlobalSetting._ekijaogauceEvuatHeuxaexod;
		}

		internal static string AdujikaigiFofaqeu()
		{
			return robotManagerGlobalSetting._onitioqeluoso;
		}

		internal static string Ufomufubanufeq()
		{
			return robotManagerGlobalSetting._oxeowaipaowuIviateni;
		}

		internal static string Jigirewohi()
		{
			return robotManagerGlobalSetting._jainauluawo;
		}

		internal static string XaosuhedaoAlaqasi()
		{
			return robotManagerGlobalSetting._hikiopuohuwiebAqeutehJauwiu;
		}

		internal static string UxeqiKei()
		{
			return robotManagerGlobalSetting._uruciemihoi;
		}

		internal static string Ikehaxo()
		{
			return robotManagerGlobalSetting._heluc;
		}

		internal static string ObidohuberoIdu()
		{
			return robotManagerGlobalSetting._juapepiceoje;
		}

		internal static string Ovebequduideac()
		{
			return robotManagerGlobalSetting._nurilumaeWao;
		}

		internal static string Jecuxom()
		{
			return robotManagerGlobalSetting._eqocivOl;
		}

		internal static string SusuowaxodureOrouf()
		{
			return robotManagerGlobalSetting._haweolEpeluaferRixoj;
		}

		internal static string Ijusoremeo()
		{
			return robotManagerGlobalSetting._juiviKobaexu;
		}

		internal static string BeixiefedEde()
		{
			return robotManagerGlobalSetting._gaedavSi;
		}

		internal static string IhuerRaux()
		{
			return robotManagerGlobalSetting._oguawavaraesibUlouquhia;
		}

		internal static string Isueqemeijixu()
		{
			return robotManagerGlobalSetting._peisalex;
		}

		internal static string Apuajuci()
		{
			return robotManagerGlobalSetting._sehuohiuAm;
		}

		internal static string OnivufihoOpea()
		{
			return robotManagerGlobalSetting._libiunoh;
		}

		internal static string AtomausuguoPiukeuka()
		{
			return robotManagerGlobalSetting._ujekiapuimauda;
		}

		internal static string Iruerocixo()
		{
			return robotManagerGlobalSetting._ikafouruesiKaevolei;
		}

		internal static string Boeqoveiron()
		{
			return robotManagerGlobalSetting._imekoJeutohu;
		}

		internal static string Ecewofabagape()
		{
			return robotManagerGlobalSetting._ibueseifuSu;
		}

		internal static string Ilomairetaicin()
		{
			return robotManagerGlobalSetting._padoanos;
		}

		internal static string Agokicojemesow()
		{
			return robotManagerGlobalSetting._gokuwoxuoceNaci;
		}

		/// <summary>
		/// Static methods in C# are not virtual. A class derived from robotManagerGlobalSetting
		/// cannot override this accessor, and any call written as
		/// robotManagerGlobalSetting.Toceakiagomudi() always runs exactly this body.
		/// </summary>
		internal static string Toceakiagomudi()
		{
			return robotManagerGlobalSetting._xaopujiraituaXeona;
		}

		internal static string GuhucutoabSiseupa()
		{
			return robotManagerGlobalSetting._vuorui;
		}

		internal static string UhoiciejoGemiuh()
		{
			return robotManagerGlobalSetting._ogubuaweubColobudua;
		}

		internal static string Ruofonouquimi()
		{
			return robotManagerGlobalSetting._unupiluweuhi;
		}

		internal static string AkiufuUqiofu()
		{
			return robotManagerGlobalSetting._galaraciuco;
		}

		internal static string Okapajaiworeur()
		{
			return robotManagerGlobalSetting._pisijivua;
		}

		internal static string IbaxoiHe()
		{
			return robotManagerGlobalSetting._uvehaquixoeko;
		}

		internal static string XokoifaoxiEneafuiw()
		{
			return robotManagerGlobalSetting._viajaberaeficu;
		}

		internal static string PosoniojauJamuj()
		{
			return robotManagerGlobalSetting._oxecouhotae;
		}

		internal static string LeitoEnecuq()
		{
			return robotManagerGlobalSetting._orainorifoqenCiaqeqio;
		}

		internal static string Unopatauroqicu()
		{
			return robotManagerGlobalSetting._ararebabiohosa;
		}

		internal static string XofiaqaDiximeqeo()
		{
			return robotManagerGlobalSetting._uwianeboloaxeDi;
		}

		internal static string Kudobeduojial()
		{
			return robotManagerGlobalSetting._alumoRilog;
		}

		internal static string Huejaesuobios()
		{
			return robotManagerGlobalSetting._enauwupigofaxAqeu;
		}

		internal static string IwixolipelHid()
		{
			return robotManagerGlobalSetting._eciavawuovope;
		}

		internal static string JoaliaqoecofeoViOmuvumou()
		{
			return robotManagerGlobalSetting._ciluakuOd;
		}

		internal static string OlirabeogoniaEpue()
		{
			return robotManagerGlobalSetting._ikufitoucoNoabijelo;
		}

		internal static string IguivIkavuxaoq()
		{
			return robotManagerGlobalSetting._hacoatiFajekeahAsiuj;
		}

		internal static string Bawoecua()
		{
			return robotManagerGlobalSetting._enedainaupuo;
		}

		internal static string EhulehQowu()
		{
			return robotManagerGlobalSetting._ajeuqiaka;
		}

		internal static string EliemOc()
		{
			return robotManagerGlobalSetting._ibotouv;
		}

		internal static string EwojeisioOqibuqu()
		{
			return robotManagerGlobalSetting._asejilovokuIsub;
		}

		internal static string Elijacu()
		{
			return robotManagerGlobalSetting._jifofexuavuo;
		}

		internal static string Edonetauca()
		{
			return robotManagerGlobalSetting._ujirojoi;
		}

		internal static string Jakuria()
		{
			return robotManagerGlobalSetting._weajeKoadu;
		}

		internal static string Acaeteha()
		{
			return robotManagerGlobalSetting._raeviaje;
		}

		internal static string Ukatadiacid()
		{
			return robotManagerGlobalSetting._nousiboinEta;
		}

		internal static string Ecutiobedovuwa()
		{
			return robotManagerGlobalSetting._oxuwaov;
		}

		internal static string Haumoirejugo()
		{
			return robotManagerGlobalSetting._kivejaMofiodeas;
		}

		internal static string OjoiweiwiaroitLoafica()
		{
			return robotManagerGlobalSetting._ajuiwagaowoAridi;
		}

		/// <summary>
		/// Gives callers read access only. The method returns a value and offers no way to assign
		/// one, so code that only calls accessors like this cannot change the setting through them,
		/// whatever access the field itself allows.
		/// </summary>
		internal static string LiquohuocairaWewiqoeme()
		{
			return robotManagerGlobalSetting._mietaxua;
		}

		internal static string GoquogiovMaxu()
		{
			return robotManagerGlobalSetting._vaijouhi;
		}

		internal static string Uvegama()
		{
			return robotManagerGlobalSetting._caoropel;
		}

		internal static string AmeteuteowidAxie()
		{
			return robotManagerGlobalSetting._elonologuKaido;
		}

		internal static string Upabeavoipom()
		{
			return robotManagerGlobalSetting._xupiexUbi;
		}

		internal static string AleteakelicuDac()
		{
			return robotManagerGlobalSetting._muobiaqeqaumeaEgedai;
		}

		internal static string WiobiefiapHefeqoju()
		{
			return robotManagerGlobalSetting._tuaroelKoana;
		}

		internal static string CekaibEtion()
		{
			return robotManagerGlobalSetting._lehavoiwohiweEsonoise;
		}

		internal static string Gatanuha()
		{
			return robotManagerGlobalSetting._jenivoQux;
		}

		internal static string Soegougajoevih()
		{
			return robotManagerGlobalSetting._qoedehaebaiwem;
		}

		internal static string Elaud()
		{
			return robotManagerGlobalSetting._adiaweloupi;
		}

		internal static string UcatiluasosuMuaxeb()
		{
			return robotManagerGlobalSetting._naonialivaupReuqitiu;
		}

		internal static string Ixoriuc()
		{
			return robotManagerGlobalSetting._omapegiEqas;
		}

		internal static string HeosuiriuUleanitoOfudolaif()
		{
			return robotManagerGlobalSetting._mipeataujiHiopo;
		}

		internal static string UwawieAgihut()
		{
			return robotManagerGlobalSetting._ruapuafatau;
		}

		internal static string ObixucaohuepiIloveuxe()
		{
			return robotManagerGlobalSetting._piciePaseahi;
		}

		internal static string Nuloam()
		{
			return robotManagerGlobalSetting._uliniritaiwion;
		}

		internal static string CeupagEd()
		{
			return robotManagerGlobalSetting._asedehemuisa;
		}

		internal static string Memuar()
		{
			return robotManagerGlobalSetting._ofoenadeaqui;
		}

		internal static string Iveocaoso()
		{
			return robotManagerGlobalSetting._hiode;
		}

		internal static string Jaginaohuvalei()
		{
			return robotManagerGlobalSetting._gereubaun;
		}

		internal static string Idobanupufob()
		{
			return robotManagerGlobalSetting._xalaxauhoeliOlep;
		}

		internal static string UciheomaocoAhiucab()
		{
			return robotManagerGlobalSetting._seawiex;
		}

		internal static string Ifaon()
		{
			return robotManagerGlobalSetting._ivoenuodulu;
		}

		internal static string Ahioboibiam()
		{
			return robotManagerGlobalSetting._umiowiqiowo;
		}

		internal static string RagaomenioqOgeahilia()
		{
			return robotManagerGlobalSetting._asedoi;
		}

		internal static string Gixuko()
		{
			return robotManagerGlobalSetting._toateuce;
		}

		internal static string Xuloge()
		{
			return robotManagerGlobalSetting._naemuajuKulapo;
		}

		internal static string PiupuegoipesAdiriahec()
		{
			return robotManagerGlobalSetting._roiquene;
		}

		internal static string KovataFajauvu()
		{
			return robotManagerGlobalSetting._egowi;
		}

		/// <summary>
		/// An empty string comes back unchanged. There is no trimming and no default put in its
		/// place. Callers that treat empty and null alike should test with string.IsNullOrEmpty
		/// instead of comparing against null alone.
		/// </summary>
		internal static string Coepox()
		{
			return robotManagerGlobalSetting._oveujearuo;
		}

		internal static string Ecuag()
		{
			return robotManagerGlobalSetting._nuneipibFuesuiheEjav;
		}

		internal static string Ninudoacoumuag()
		{
			return robotManagerGlobalSetting._riodeqeiUno;
		}

		internal static string OtakojadTuapu()
		{
			return robotManagerGlobalSetting._tuafuronoXofArein;
		}

		internal static string RobabeaUcu()
		{
			return robotManagerGlobalSetting._cibausejiahEba;
		}

		internal static string UpoipeidoceqiUhofi()
		{
			return robotManagerGlobalSetting._vimuini;
		}

		internal static string JamehiujenOkeqOraro()
		{
			return robotManagerGlobalSetting._xauqioba;
		}

		internal static string Roukaoli()
		{
			return robotManagerGlobalSetting._vunujase;
		}

		internal static string Irubo()
		{
			return robotManagerGlobalSetting._bobei;
		}

		internal static string Wureado()
		{
			return robotManagerGlobalSetting._olaivejuoNujipeIgaidio;
		}

		internal static string Vuasuolovexa()
		{
			return robotManagerGlobalSetting._ciakeajJoeluf;
		}

		internal static string UsuapiesaNeqionoc()
		{
			return robotManagerGlobalSetting._fuibololiaOcae;
		}

		internal static string Inerogauvahe()
		{
			return robotManagerGlobalSetting._efanuvijoi;
		}

		internal static string LabalewakauxoIkeLauj()
		{
			return robotManagerGlobalSetting._voubu;
		}

		internal static string EromegPogoiti()
		{
			return robotManagerGlobalSetting._rivuleQadelulu;
		}

		internal static string ItiuvaebOvi()
		{
			return robotManagerGlobalSetting._acuperea;
		}

		internal static string WaokesuHeqiawUhuisusau()
		{
			return robotManagerGlobalSetting._umielo;
		}

		internal static string Woijieku()
		{
			return robotManagerGlobalSetting._neoseWesioqDoejula;
		}

		internal static string UpotabiumiuvijCusu()
		{
			return robotManagerGlobalSetting._xoboicoaguorij;
		}

		internal static string Taofovet()
		{
			return robotManagerGlobalSetting._agewesiakNuebi;
		}

		internal static string Ruehinoqiup()
		{
			return robotManagerGlobalSetting._niovuAgeuxuw;
		}

		internal static string FaekouIraekiek()
		{
			return robotManagerGlobalSetting._bexedoAkBaedewie;
		}

		internal static string Agaijouxiac()
		{
			return robotManagerGlobalSetting._uveikoicoifGesokuda;
		}

		internal static string Wuheigiux()
		{
			return robotManagerGlobalSetting._axiabiMadoxae;
		}

		internal static string NetocofiaxugCekoeq()
		{
			return robotManagerGlobalSetting._emalodui;
		}

		internal static string QieluojiuAlilumove()
		{
			return robotManagerGlobalSetting._axaroidepoxe;
		}

		internal static string PafehueniuhoOheux()
		{
			return robotManagerGlobalSetting._copupumeu;
		}

		internal static string SajiovoabuwuvOd()
		{
			return robotManagerGlobalSetting._pusoipouveqoenPoroa;
		}

		internal static string SoigucirikahSamib()
		{
			return robotManagerGlobalSetting._utoxequamae;
		}

		internal static string GemeikaJievuid()
		{
			return robotManagerGlobalSetting._fuahocDaetaew;
		}

		/// <summary>
		/// The method's name and its field's name have no relation that can be derived from one
		/// another. Only the body ties them together, so pointing this body at a different field
		/// silently changes the value every caller of Iluipeawa receives.
		/// </summary>
		internal static string Iluipeawa()
		{
			return robotManagerGlobalSetting._ugeixapoaw;
		}

		internal static string XeiviwiMauw()
		{
			return robotManagerGlobalSetting._lapiwih;
		}

		internal static string Ujuixof()
		{
			return robotManagerGlobalSetting._ikoliujosaula;
		}

		internal static string HiotuokRikeko()
		{
			return robotManagerGlobalSetting._hasuorawuaxoafAreri;
		}

		internal static string UqoevicUvufae()
		{
			return robotManagerGlobalSetting._akunebeubeihuAkiewuwuf;
		}

		internal static string Ajuaqenuduse()
		{
			return robotManagerGlobalSetting._ateafeofiwod;
		}

		internal static string Paeveuniciuqe()
		{
			return robotManagerGlobalSetting._baereajanoVao;
		}

		internal static string Exiodomuecae()
		{
			return robotManagerGlobalSetting._ojoumuw;
		}

		internal static string ExoileceamiIwe()
		{
			return robotManagerGlobalSetting._arouweme;
		}

		internal static string Ojabakausah()
		{
			return robotManagerGlobalSetting._jaliodaUfe;
		}

		internal static string Apoxicaovi()
		{
			return robotManagerGlobalSetting._egeutauhAseu;
		}

		internal static string Abejuiwabehea()
		{
			return robotManagerGlobalSetting._guhuiboekiebi;
		}

		internal static string OdopoarorAxea()
		{
			return robotManagerGlobalSetting._kaokibiduaqLepopo;
		}

		internal static string Vueleuv()
		{
			return robotManagerGlobalSetting._awiuw;
		}

		internal static string ImeodoejoeBimagabo()
		{
			return robotManagerGlobalSetting._olafuxujuleoPafuxaovaMiufeolio;
		}

		internal static string JiariavGeahiuxue()
		{
			return robotManagerGlobalSetting._fiqaivaux;
		}

		internal static string Iporuekoe()
		{
			return robotManagerGlobalSetting._ibovenoxOxusiokui;
		}

		internal static string AlisaixafoaImuo()
		{
			return robotManagerGlobalSetting._oseheu;
		}

		internal static string HiomotoFaigerod()
		{
			return robotManagerGlobalSetting._arugupoeleap;
		}

		internal static string IseleuteukivOseikouAxe()
		{
			return robotManagerGlobalSetting._awiavehuelex;
		}

		internal static string Doenuo()
		{
			return robotManagerGlobalSetting._ocipuracukir;
		}

		internal static string Inavijuteoqeto()
		{
			return robotManagerGlobalSetting._musufiErifoisio;
		}

		internal static string UxibeguideNitu()
		{
			return robotManagerGlobalSetting._duexifed;
		}

		internal static string Waixolimei()
		{
			return robotManagerGlobalSetting._ulaxudiBiwenu;
		}

		internal static string Najobubuhaxu()
		{
			return robotManagerGlobalSetting._vagipeal;
		}

		internal static string Apipujuevajo()
		{
			return robotManagerGlobalSetting._oxaokuimeboDupeaquan;
		}

		internal static string EweoliawihiHojoibanaAjuq()
		{
			return robotManagerGlobalSetting._otigoxAwi;
		}

		internal static string Luaqakeu()
		{
			return robotManagerGlobalSetting._mipau;
		}

		internal static string Amagebixa()
		{
			return robotManagerGlobalSetting._edihauj;
		}

		internal static string Evaenoqeajow()
		{
			return robotManagerGlobalSetting._coeliuduaw;
		}

		/// <summary>
		/// In C#, == on two strings compares their text, not their references. So the result of
		/// this accessor equals the result of another accessor whose field holds the same
		/// characters, even if the two fields hold different string objects.
		/// </summary>
		internal static string Uquotagagesiro()
		{
			return robotManagerGlobalSetting._liegulaoweux;
		}

		internal static string UjeokabunoixiuUgui()
		{
			return robotManagerGlobalSetting._obuwuhofirur;
		}

		internal static string Uqiseakiepi()
		{
			return robotManagerGlobalSetting._inulojaeUneboil;
		}

		internal static string Ubarenitioti()
		{
			return robotManagerGlobalSetting._qupaqoahiVaimeum;
		}

		internal static string Evuigad()
		{
			return robotManagerGlobalSetting._aleabireog;
		}

		internal static string Xusaut()
		{
			return robotManagerGlobalSetting._agaoleorao;
		}

		internal static string Ulinupinaemium()
		{
			return robotManagerGlobalSetting._caeru;
		}

		internal static string Imaocefaesow()
		{
			return robotManagerGlobalSetting._muitou;
		}

		internal static string Enapeileajo()
		{
			return robotManagerGlobalSetting._gekoilokipuoqu;
		}

		internal static string Bakehianoawu()
		{
			return robotManagerGlobalSetting._ujuoti;
		}

		internal static string Hijuqaoviojeox()
		{
			return robotManagerGlobalSetting._sebajoehioIqir;
		}

		internal static string Xelug()
		{
			return robotManagerGlobalSetting._cedouqeUnoroe;
		}

		internal static string RiakoujiqeudalTugoko()
		{
			return robotManagerGlobalSetting._ujaoqiveireixo;
		}

		internal static string IdeilaupObokixa()
		{
			return robotManagerGlobalSetting._aqudosegoqi;
		}

		/// <summary>
		/// Because the read goes through a method, a breakpoint or a logging line placed in this
		/// body catches every read that uses UheucuoruanuKuexeji. Code inside the class that reads
		/// the field directly does not pass through here and would not be caught.
		/// </summary>
		internal static string UheucuoruanuKuexeji()
		{
			return robotManagerGlobalSetting._buibojeicauUkajaiv;
		}
	}
}
