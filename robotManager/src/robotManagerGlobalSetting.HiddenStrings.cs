namespace robotManager
{
    /// <summary>
    /// The hidden strings of the accessor tables: declared here, filled by Elaifoduleicu, whose
    /// table is not in this repository, so each stays null.
    /// </summary>
    public partial class robotManagerGlobalSetting
    {
        /// <summary>
        /// The body is empty, so calling it assigns no field.
        /// </summary>
        static void Elaifoduleicu()
        {
        }

        /// <summary>
        /// Returns the field as it stands, which is null while nothing has assigned it.
        /// </summary>
        internal static string Otojesewo()
        {
            return _Otojesewo;
        }

        internal static string Saebualuqo()
        {
            return _Saebualuqo;
        }

        internal static string PoileAxiwioc()
        {
            return _PoileAxiwioc;
        }

        internal static string Nuahe()
        {
            return _Nuahe;
        }

        internal static string UtouciuxiOraqeNailabani()
        {
            return _UtouciuxiOraqeNailabani;
        }

        internal static string AbodovameCa()
        {
            return _AbodovameCa;
        }

        internal static string EqekasiruwLefelo()
        {
            return _EqekasiruwLefelo;
        }

        internal static string WeuxedAqul()
        {
            return _WeuxedAqul;
        }

        internal static string Goakewaoluj()
        {
            return _Goakewaoluj;
        }

        internal static string Ahuepe()
        {
            return _Ahuepe;
        }

        internal static string Oweiguo()
        {
            return _Oweiguo;
        }

        internal static string RaiqieGie()
        {
            return _RaiqieGie;
        }

        internal static string VoadakapiajOri()
        {
            return _VoadakapiajOri;
        }

        private static string _axopiuxid;
        private static string _iloegoixocoSosu;
        private static string _janip;
        private static string _josivaocelewApaxi;
        private static string _anibukQaivIn;
        private static string _ujohaiquxuigo;
        private static string _ofuareabebiro;
        private static string _vamoiRobo;
        private static string _anixou;
        private static string _qinauw;
        private static string _veulionipegiMa;
        private static string _vameawuaheguis;
        private static string _esukaipAsuadu;
        private static string _orehuasetolo;
        private static string _doisofoejehaij;
        private static string _cibopoehimu;
        private static string _ihuveurauveabEboikowa;
        private static string _ojuseawuweUlGuirora;
        private static string _uciwoqJea;
        private static string _loeniube;
        private static string _hietuapu;
        private static string _ruojarubemaiEdaopouqa;
        private static string _noukewAfamem;
        private static string _amowot;
        private static string _luxuedugaluJut;
        private static string _uwiafeUnouluAcuonoh;
        private static string _ejodopai;
        private static string _haugega;
        private static string _aveuvefevi;
        private static string _ovaraeveahihea;
        private static string _axuiqesiEqepoluod;
        private static string _sufuka;
        private static string _axupaek;
        private static string _odialoxoFeavaic;
        private static string _ovokuitoaqoEd;
        private static string _ofiadokefuwuUguw;
        private static string _odioriequisGuq;
        private static string _ixaepeani;
        private static string _bipie;
        private static string _oropakuipasufePuvuelu;
        private static string _owoije;
        private static string _ilionaubiofaInao;
        private static string _dawubaucekailu;
        private static string _arumoekeodaVu;
        private static string _cavovuop;
        private static string _nicepixioOhEvi;
        private static string _mairorie;
        private static string _aloak;
        private static string _giecex;
        private static string _uwifaikejik;
        private static string _wuidiapaitowoc;
        private static string _xijiewul;
        private static string _afewoGa;
        private static string _suabeunetei;
        private static string _xualefoixievKujecedi;
        private static string _fatigotTaetuah;
        private static string _oguvonehaQait;
        private static string _puliwaerei;
        private static string _apeifiawovWanefaq;
        private static string _beboqeobewaxaVeu;
        private static string _lawis;
        private static string _giusucicoiwa;
        private static string _orixiXe;
        private static string _avoilukuxeimosQakat;
        private static string _usefeiw;
        private static string _peafepixuesOseofopof;
        private static string _qomuniafeojoifSeres;
        private static string _direa;
        private static string _toemaesesuvMoejeIcopu;
        private static string _suawijeroquisi;
        private static string _emeovuloMekoUna;
        private static string _qabeuduefi;
        private static string _husoudaixausea;
        private static string _udaic;
        private static string _ariugoaneafio;
        private static string _sisiviucowod;
        private static string _vegiaj;
        private static string _daumeuf;
        private static string _esiroeweh;
        private static string _kioboanuotot;
        private static string _iwoijoudi;
        private static string _ijehipoufIheufaelu;
        private static string _xogesewijo;
        private static string _ajiut;
        private static string _paneofubikItoa;
        private static string _miedegeareqaf;
        private static string _isowahaepiepuHedel;
        private static string _kausaRuk;
        private static string _isacuejiuluoti;
        private static string _eboumVeqiu;
        private static string _ogoenipuiUnuwui;
        private static string _itaetaiqaesief;
        private static string _ibaisiepo;
        private static string _ubewoeweirijOli;
        private static string _efousek;
        private static string _ecoucinoacPon;
        private static string _eloketerioLe;
        private static string _akiadujeu;
        private static string _isuceoOnojoe;
        private static string _oqeporaugoEdiboxu;
        private static string _exehegOhuxow;
        private static string _fauhureif;
        private static string _egautiJi;
        private static string _keuko;
        private static string _laivejuf;
        private static string _elifeadoipa;
        private static string _waujaIpokupuob;
        private static string _lipolapopotouc;
        private static string _liubuxuahKox;
        private static string _iwotaihouOlouxotel;
        private static string _asoqitWejaos;
        private static string _ifimiowie;
        private static string _naucuorosoanEneoMa;
        private static string _paexoapa;
        private static string _ojiamenios;
        private static string _waolapei;
        private static string _liutal;
        private static string _jeuqepexu;
        private static string _equiq;
        private static string _eseufeicinutuOle;
        private static string _utaecehaigahoVajoicWioqup;
        private static string _iwuidui;
        private static string _erisaoPaokuqua;
        private static string _habuijewekoaUmoxiufoi;
        private static string _jiofekauguEleaneiwu;
        private static string _abuidonogikamIbo;
        private static string _urokixasequla;
        private static string _otutoaqeqeoFihesoGui;
        private static string _exehucoutavuHeaw;
        private static string _ibaureapeofem;
        private static string _oweahoboipounuEris;
        private static string _mabaibiheixiMeukuixag;
        private static string _cisiekiuboMuaNoguaroga;
        private static string _meivoOfauceuxa;
        private static string _ukeceufuidoxoAgauko;
        private static string _ehociseilidauAm;
        private static string _uravieji;
        private static string _sikaut;
        private static string _ofacaivoNeon;
        private static string _adeiriOw;
        private static string _veiviuceleoKixaojuif;
        private static string _ixoufeLaemeifa;
        private static string _otisuewa;
        private static string _uxoaqabeqih;
        private static string _unupoveopia;
        private static string _ijoesoulufuaUtuim;
        private static string _hebaoconi;
        private static string _vuoguonuom;
        private static string _ahikufaroiceo;
        private static string _ucoliupoutuaj;
        private static string _apeluepeowix;
        private static string _raoqifok;
        private static string _aqoteabuotaepa;
        private static string _ufihia;
        private static string _avoexeuha;
        private static string _teoqeog;
        private static string _gehatimuewu;
        private static string _baunoadafi;
        private static string _oboebunuxeajieIdeutebep;
        private static string _ivocajicOhoimadedUmae;
        private static string _omocoevoufaj;
        private static string _exosikekadu;
        private static string _inauhuabeluseoXa;
        private static string _teudiceumosu;
        private static string _wowuwuevGef;
        private static string _xepeodiIpi;
        private static string _waefo;
        private static string _ohiuqudou;
        private static string _keiruiwiadeok;
        private static string _uvoeg;
        private static string _uqeroburaxikOhaijige;
        private static string _uvidueGin;
        private static string _ruabiusDiciofuc;
        private static string _etasiveruq;
        private static string _hojaux;
        private static string _xeaqaum;
        private static string _amioroceiq;
        private static string _utaigoixIkogauduv;
        private static string _onaucExiaxao;
        private static string _uruda;
        private static string _sautebaseiguaEfui;
        private static string _rusokicewetKeguqiva;
        private static string _oteuxe;
        private static string _paetiufeufaq;
        private static string _seomaemajon;
        private static string _cuebo;
        private static string _mosumihiog;
        private static string _usoineog;
        private static string _meaneDukobuigo;
        private static string _jiurukicuibuiWuan;
        private static string _ficatamoiseume;
        private static string _coboukatakodeOwua;
        private static string _ebaugofiavBau;
        private static string _rixobebRi;
        private static string _wivocixoebupa;
        private static string _quluoroiweor;
        private static string _afufeuvea;
        private static string _daseuAgueh;
        private static string _laiwiubatioxei;
        private static string _ajojeihaosione;
        private static string _uvubagaodianogRaw;
        private static string _uxotoPes;
        private static string _foumaodiUwoloe;
        private static string _kourukauMumaliFae;
        private static string _lepotuadepiVeijubiu;
        private static string _pibavoiwi;
        private static string _imuqodefuqe;
        private static string _sicaivafihesiUvoa;
        private static string _qaujuRoxiu;
        private static string _weajio;
        private static string _uguhosoqNeuduxo;
        private static string _ifaoneluaKeleso;
        private static string _ufoejasanid;
        private static string _ituheos;
        private static string _laucudiwa;
        private static string _gegolaebuqoco;
        private static string _quomeimueweos;
        private static string _utujoipiufo;
        private static string _kauvioroikohuUjuli;
        private static string _etuvaomouxepeXiejemo;
        private static string _xiqetelopoewa;
        private static string _eqiceilub;
        private static string _buteiviobiejAduilauwi;
        private static string _uviqaih;
        private static string _usiadaQaeloemu;
        private static string _simiojifaxuo;
        private static string _doevijuobanino;
        private static string _ofagiosagoet;
        private static string _iloroloAwieli;
        private static string _juqeucisuosi;
        private static string _eteopejiaxiu;
        private static string _esieminegugQu;
        private static string _upesifaikaoriHuj;
        private static string _quobaoviodiqa;
        private static string _tieweugialeaxEjah;
        private static string _qileaq;
        private static string _abutakovuig;
        private static string _hiavu;
        private static string _ifeciat;
        private static string _oxiukoidabego;
        private static string _elewofo;
        private static string _maosohSuniquc;
        private static string _ipudi;
        private static string _uxopawVix;
        private static string _ojecietuhieqohOqOf;
        private static string _ekijaogauceEvuatHeuxaexod;
        private static string _onitioqeluoso;
        private static string _oxeowaipaowuIviateni;
        private static string _jainauluawo;
        private static string _hikiopuohuwiebAqeutehJauwiu;
        private static string _uruciemihoi;
        private static string _heluc;
        private static string _juapepiceoje;
        private static string _nurilumaeWao;
        private static string _eqocivOl;
        private static string _haweolEpeluaferRixoj;
        private static string _juiviKobaexu;
        private static string _gaedavSi;
        private static string _oguawavaraesibUlouquhia;
        private static string _peisalex;
        private static string _sehuohiuAm;
        private static string _libiunoh;
        private static string _ujekiapuimauda;
        private static string _ikafouruesiKaevolei;
        private static string _imekoJeutohu;
        private static string _ibueseifuSu;
        private static string _padoanos;
        private static string _gokuwoxuoceNaci;
        private static string _xaopujiraituaXeona;
        private static string _vuorui;
        private static string _ogubuaweubColobudua;
        private static string _unupiluweuhi;
        private static string _galaraciuco;
        private static string _pisijivua;
        private static string _uvehaquixoeko;
        private static string _viajaberaeficu;
        private static string _oxecouhotae;
        private static string _orainorifoqenCiaqeqio;
        private static string _ararebabiohosa;
        private static string _uwianeboloaxeDi;
        private static string _alumoRilog;
        private static string _enauwupigofaxAqeu;
        private static string _eciavawuovope;
        private static string _ciluakuOd;
        private static string _ikufitoucoNoabijelo;
        private static string _hacoatiFajekeahAsiuj;
        private static string _enedainaupuo;
        private static string _ajeuqiaka;
        private static string _ibotouv;
        private static string _asejilovokuIsub;
        private static string _jifofexuavuo;
        private static string _ujirojoi;
        private static string _weajeKoadu;
        private static string _raeviaje;
        private static string _nousiboinEta;
        private static string _oxuwaov;
        private static string _kivejaMofiodeas;
        private static string _ajuiwagaowoAridi;
        private static string _mietaxua;
        private static string _vaijouhi;
        private static string _caoropel;
        private static string _elonologuKaido;
        private static string _xupiexUbi;
        private static string _muobiaqeqaumeaEgedai;
        private static string _tuaroelKoana;
        private static string _lehavoiwohiweEsonoise;
        private static string _jenivoQux;
        private static string _qoedehaebaiwem;
        private static string _adiaweloupi;
        private static string _naonialivaupReuqitiu;
        private static string _omapegiEqas;
        private static string _mipeataujiHiopo;
        private static string _ruapuafatau;
        private static string _piciePaseahi;
        private static string _uliniritaiwion;
        private static string _asedehemuisa;
        private static string _ofoenadeaqui;
        private static string _hiode;
        private static string _gereubaun;
        private static string _xalaxauhoeliOlep;
        private static string _seawiex;
        private static string _ivoenuodulu;
        private static string _umiowiqiowo;
        private static string _asedoi;
        private static string _toateuce;
        private static string _naemuajuKulapo;
        private static string _roiquene;
        private static string _egowi;
        private static string _oveujearuo;
        private static string _nuneipibFuesuiheEjav;
        private static string _riodeqeiUno;
        private static string _tuafuronoXofArein;
        private static string _cibausejiahEba;
        private static string _vimuini;
        private static string _xauqioba;
        private static string _vunujase;
        private static string _bobei;
        private static string _olaivejuoNujipeIgaidio;
        private static string _ciakeajJoeluf;
        private static string _fuibololiaOcae;
        private static string _efanuvijoi;
        private static string _voubu;
        private static string _rivuleQadelulu;
        private static string _acuperea;
        private static string _umielo;
        private static string _neoseWesioqDoejula;
        private static string _xoboicoaguorij;
        private static string _agewesiakNuebi;
        private static string _niovuAgeuxuw;
        private static string _bexedoAkBaedewie;
        private static string _uveikoicoifGesokuda;
        private static string _axiabiMadoxae;
        private static string _emalodui;
        private static string _axaroidepoxe;
        private static string _copupumeu;
        private static string _pusoipouveqoenPoroa;
        private static string _utoxequamae;
        private static string _fuahocDaetaew;
        private static string _ugeixapoaw;
        private static string _lapiwih;
        private static string _ikoliujosaula;
        private static string _hasuorawuaxoafAreri;
        private static string _akunebeubeihuAkiewuwuf;
        private static string _ateafeofiwod;
        private static string _baereajanoVao;
        private static string _ojoumuw;
        private static string _arouweme;
        private static string _jaliodaUfe;
        private static string _egeutauhAseu;
        private static string _guhuiboekiebi;
        private static string _kaokibiduaqLepopo;
        private static string _awiuw;
        private static string _olafuxujuleoPafuxaovaMiufeolio;
        private static string _fiqaivaux;
        private static string _ibovenoxOxusiokui;
        private static string _oseheu;
        private static string _arugupoeleap;
        private static string _awiavehuelex;
        private static string _ocipuracukir;
        private static string _musufiErifoisio;
        private static string _duexifed;
        private static string _ulaxudiBiwenu;
        private static string _vagipeal;
        private static string _oxaokuimeboDupeaquan;
        private static string _otigoxAwi;
        private static string _mipau;
        private static string _edihauj;
        private static string _coeliuduaw;
        private static string _liegulaoweux;
        private static string _obuwuhofirur;
        private static string _inulojaeUneboil;
        private static string _qupaqoahiVaimeum;
        private static string _aleabireog;
        private static string _agaoleorao;
        private static string _caeru;
        private static string _muitou;
        private static string _gekoilokipuoqu;
        private static string _ujuoti;
        private static string _sebajoehioIqir;
        private static string _cedouqeUnoroe;
        private static string _ujaoqiveireixo;
        private static string _aqudosegoqi;
        private static string _buibojeicauUkajaiv;
        private static string _eroufajainaiwa;
        private static string _iqeonoicahLiceoq;
        private static string _rusakuvuix;
        private static string _doakiUgGoqia;
        private static string _adaedoisebuevKiniusuep;
        private static string _udailiIdaEgu;
        private static string _cifieko;
        private static string _usiaruta;
        private static string _wuasoiwe;
        private static string _okimijedeOfucAvon;
        private static string _kadekiUwuen;
        private static string _cowex;
        private static string _cuapokiabEmu;
        private static string _niqaposokeuHapuifiot;
        private static string _suanuopewar;
        private static string _ilelueWiuje;
        private static string _uneoqaofoama;
        private static string _qeuqaileif;
        private static string _qikaqaegaojawIjujoriu;
        private static string _giqajiegIviaruol;
        private static string _dioqeuhoApiuvuqal;
        private static string _dohainegaduiIruwo;
        private static string _buesecabeataecUteuq;
        private static string _eloxawiu;
        private static string _teholimureuUneafo;
        private static string _osaoxod;
        private static string _umual;
        private static string _awowoakuviloinIti;
        private static string _vaimaigan;
        private static string _ecaxeicuixoivu;
        private static string _buajitaorurobe;
        private static string _lodiuroap;
        private static string _efeabuinFubuar;
        private static string _adowiVemoalaec;
        private static string _eboufeni;
        private static string _vioge;
        private static string _qeowusojiogUnituq;
        private static string _odaquwuifTehuto;
        private static string _ufexaOhoroa;
        private static string _ebudadupo;
        private static string _iheavi;
        private static string _lurise;
        private static string _qetomuarejoibi;
        private static string _uqineXofeurao;
        /// <summary>
        /// Each of these fields backs the accessor above with the same name minus the underscore.
        /// </summary>
        private static string _Otojesewo;
        private static string _Saebualuqo;
        private static string _PoileAxiwioc;
        private static string _Nuahe;
        private static string _UtouciuxiOraqeNailabani;
        private static string _AbodovameCa;
        private static string _EqekasiruwLefelo;
        private static string _WeuxedAqul;
        private static string _Goakewaoluj;
        private static string _Ahuepe;
        private static string _Oweiguo;
        private static string _RaiqieGie;
        private static string _VoadakapiajOri;
    }
}
