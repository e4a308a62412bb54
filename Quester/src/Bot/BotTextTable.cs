/*
 * Maps fixed numbers to stored text: each of the 408 static getters, GetText001 through
 * GetText408, returns one static string field, and callers pick an entry by calling the getter
 * with the matching number. The getters share no logic or lookup table, and none calls another.
 * The only state involved is the set of fields they read, so the result of any getter is whatever
 * its field holds at the moment of the call. No call order is required, and no instance of the
 * class is needed, even though the class derives from robotManager.FiniteStateMachine.State.
 */
namespace Quester.Bot
{
    internal partial class BotTextTable : robotManager.FiniteStateMachine.State
    {
        /// <summary>
        /// The field is read fresh on every call, and nothing is cached in the method, so a later
        /// reassignment of the field shows up on the next call. Strings are immutable, so a caller
        /// cannot change the stored text through the returned reference. Two calls made while the
        /// field is unchanged return the same instance, so GetText001() == GetText001() holds by
        /// value and by reference.
        /// </summary>
        internal static string GetText001()
        {
            return _xeohoahiala;
        }
        /// <summary>
        /// There is no index parameter and no range check because the entry number is part of the
        /// method name. Asking for an entry that does not exist, such as GetText409, fails at
        /// compile time rather than throwing at run time.
        /// </summary>
        internal static string GetText002()
        {
            return _ijuevuehaocuTavi;
        }
        /// <summary>
        /// If a field holds null, its getter returns null unchanged, because the body does nothing
        /// but return the field. Any null check belongs to the caller.
        /// </summary>
        internal static string GetText003()
        {
            return _woukou;
        }
        internal static string GetText004()
        {
            return _viruv;
        }
        internal static string GetText005()
        {
            return _umuiwealueqe;
        }
        internal static string GetText006()
        {
            return _quovecabesi;
        }
        internal static string GetText007()
        {
            return _ogadeugakeipadAx;
        }
        internal static string GetText008()
        {
            return _qexoabobibaoce;
        }
        internal static string GetText009()
        {
            return _daihiaconOpafoerOmanaqioc;
        }
        /// <summary>
        /// The three-digit, zero-padded suffix keeps alphabetical order equal to numeric order for
        /// numbers up to 999. For example, GetText042 sorts before GetText100, whereas an unpadded
        /// GetText42 would sort after GetText100.
        /// </summary>
        internal static string GetText010()
        {
            return _caegogawo;
        }
        internal static string GetText011()
        {
            return _muipaoqiaxutiXuifup;
        }
        internal static string GetText012()
        {
            return _nikegaipokUfomawo;
        }
        internal static string GetText013()
        {
            return _couwaIj;
        }
        internal static string GetText014()
        {
            return _ogirapuixioheUx;
        }
        internal static string GetText015()
        {
            return _ivexiedavAw;
        }
        internal static string GetText016()
        {
            return _aneliafOfuic;
        }
        internal static string GetText017()
        {
            return _iboataroeUnoxaro;
        }
        internal static string GetText018()
        {
            return _niapilaceoEqaol;
        }
        internal static string GetText019()
        {
            return _cetapidaw;
        }
        /// <summary>
        /// Callers bind to the method name and not to its position in the class, so the order in
        /// which the getters are declared has no effect at run time. Moving a method changes
        /// nothing, but renumbering one changes which text every existing call to that name
        /// receives.
        /// </summary>
        internal static string GetText020()
        {
            return _oseuriwuhoes;
        }
        internal static string GetText021()
        {
            return _oxuelaewuado;
        }
        internal static string GetText022()
        {
            return _iqiaroIdorolu;
        }
        internal static string GetText023()
        {
            return _fiuwacae;
        }
        internal static string GetText024()
        {
            return _ixogixoe;
        }
        internal static string GetText025()
        {
            return _togecu;
        }
        internal static string GetText026()
        {
            return _ogupialuanu;
        }
        internal static string GetText027()
        {
            return _raugaseuUgu;
        }
        internal static string GetText028()
        {
            return _atikivPeOvaivu;
        }
        internal static string GetText029()
        {
            return _erobaogoli;
        }
        /// <summary>
        /// Because the class is partial, every declaration of BotTextTable is merged into one type
        /// at compile time. The unqualified field names in these bodies resolve to static members
        /// visible from this class, and a name that does not resolve stops the build.
        /// </summary>
        internal static string GetText030()
        {
            return _etuihWoipatul;
        }
        internal static string GetText031()
        {
            return _lefedeuj;
        }
        internal static string GetText032()
        {
            return _rigiaku;
        }
        internal static string GetText033()
        {
            return _iweinijao;
        }
        internal static string GetText034()
        {
            return _guatouwepuqiqApo;
        }
        internal static string GetText035()
        {
            return _maereupi;
        }
        internal static string GetText036()
        {
            return _ipues;
        }
        internal static string GetText037()
        {
            return _utoreuq;
        }
        internal static string GetText038()
        {
            return _inuobeihaneoqHoqo;
        }
        internal static string GetText039()
        {
            return _uqoiwe;
        }
        /// <summary>
        /// The getters are internal, so only code in the same assembly can call them. Renaming or
        /// renumbering one therefore breaks builds only inside that assembly, and the compiler
        /// reports every call that needs updating.
        /// </summary>
        internal static string GetText040()
        {
            return _gaoguirAtoag;
        }
        internal static string GetText041()
        {
            return _ibiepaobe;
        }
        internal static string GetText042()
        {
            return _qoupico;
        }
        internal static string GetText043()
        {
            return _xufiebeqeowif;
        }
        internal static string GetText044()
        {
            return _avaxoteveacofu;
        }
        internal static string GetText045()
        {
            return _odeuqexiru;
        }
        internal static string GetText046()
        {
            return _ugaduohauluopTeu;
        }
        internal static string GetText047()
        {
            return _ohileuneanixa;
        }
        internal static string GetText048()
        {
            return _cauwepugemobu;
        }
        internal static string GetText049()
        {
            return _ikounajoir;
        }
        /// <summary>
        /// Reading a string reference is atomic in .NET. If one thread reassigns a field while
        /// another calls its getter, the caller receives either the old reference or the new one,
        /// never a partly written value.
        /// </summary>
        internal static string GetText050()
        {
            return _kuojePalucena;
        }
        internal static string GetText051()
        {
            return _egawouUr;
        }
        internal static string GetText052()
        {
            return _kuvaoteb;
        }
        internal static string GetText053()
        {
            return _ugeikeadoarelo;
        }
        internal static string GetText054()
        {
            return _ilutakakixepiu;
        }
        internal static string GetText055()
        {
            return _esaeheu;
        }
        internal static string GetText056()
        {
            return _caqifu;
        }
        internal static string GetText057()
        {
            return _uciehovouMiusagex;
        }
        internal static string GetText058()
        {
            return _oroxoic;
        }
        internal static string GetText059()
        {
            return _tidiuqi;
        }
        internal static string GetText060()
        {
            return _bijoabuaOna;
        }
        internal static string GetText061()
        {
            return _ediubariroame;
        }
        /// <summary>
        /// Results from different getters should be compared with string equality rather than
        /// reference equality. Two fields may or may not point to the same instance, and nothing in
        /// these getters decides that.
        /// </summary>
        internal static string GetText062()
        {
            return _eneireitaBobeufuhu;
        }
        internal static string GetText063()
        {
            return _upenohuqe;
        }
        internal static string GetText064()
        {
            return _vihapo;
        }
        internal static string GetText065()
        {
            return _hoquilIjaedapa;
        }
        internal static string GetText066()
        {
            return _goluma;
        }
        internal static string GetText067()
        {
            return _icafoewin;
        }
        internal static string GetText068()
        {
            return _owapauhuda;
        }
        internal static string GetText069()
        {
            return _dadihuNu;
        }
        internal static string GetText070()
        {
            return _abued;
        }
        internal static string GetText071()
        {
            return _eguriogua;
        }
        internal static string GetText072()
        {
            return _hoqobijVacug;
        }
        internal static string GetText073()
        {
            return _toewiewihuihiOdoji;
        }
        internal static string GetText074()
        {
            // Each getter is one expression with no branching, so its result depends only on the
            // field it names. Changing the text for an entry therefore means changing the field,
            // while the getter itself stays untouched.
            return _wumiawoOponigaw;
        }
        internal static string GetText075()
        {
            return _alumiomievOnuosui;
        }
        internal static string GetText076()
        {
            return _huitietokio;
        }
        internal static string GetText077()
        {
            return _ewuro;
        }
        internal static string GetText078()
        {
            return _asijudiavuju;
        }
        internal static string GetText079()
        {
            return _ijeituohoifuoOhausoef;
        }
        internal static string GetText080()
        {
            return _acaukaoraulequEsosoeko;
        }
        internal static string GetText081()
        {
            return _disemoatougo;
        }
        internal static string GetText082()
        {
            return _iqefoipu;
        }
        internal static string GetText083()
        {
            return _wairihaecoFuviq;
        }
        internal static string GetText084()
        {
            return _ujaic;
        }
        internal static string GetText085()
        {
            return _heivoajAteuba;
        }
        internal static string GetText086()
        {
            return _voicau;
        }
        /// <summary>
        /// Swapping the field names returned by two getters silently swaps the text their callers
        /// receive. The compiler cannot catch this, because both fields have the string type the
        /// getters return.
        /// </summary>
        internal static string GetText087()
        {
            return _ruivefuiKoriah;
        }
        internal static string GetText088()
        {
            return _ihihoeweon;
        }
        internal static string GetText089()
        {
            return _pacoihadeBeija;
        }
        internal static string GetText090()
        {
            return _ariedupe;
        }
        internal static string GetText091()
        {
            return _keriudaehuire;
        }
        internal static string GetText092()
        {
            return _ucairUpau;
        }
        internal static string GetText093()
        {
            return _iboariucaupoDevake;
        }
        internal static string GetText094()
        {
            return _ohemuo;
        }
        internal static string GetText095()
        {
            return _samakoumif;
        }
        internal static string GetText096()
        {
            return _osaikoerouRiafoh;
        }
        internal static string GetText097()
        {
            return _atojauriqBo;
        }
        internal static string GetText098()
        {
            return _abiuwofoa;
        }
        internal static string GetText099()
        {
            // To add an entry, continue the sequence with the next unused number and return a new
            // field, keeping the three-digit padding. Reusing an existing number is a compile
            // error, because two methods with the same name and no parameters cannot both exist in
            // one class.
            return _ohofigaideiXekiri;
        }
        internal static string GetText100()
        {
            return _nuaraqiubehacOq;
        }
        internal static string GetText101()
        {
            return _ojiwuox;
        }
        internal static string GetText102()
        {
            return _ijeohaEv;
        }
        internal static string GetText103()
        {
            return _afifouhaolehuSaic;
        }
        internal static string GetText104()
        {
            return _iwajerogou;
        }
        internal static string GetText105()
        {
            return _wikidosojealuVeoseubak;
        }
        internal static string GetText106()
        {
            return _rotualiGuvu;
        }
        internal static string GetText107()
        {
            return _joxieguv;
        }
        internal static string GetText108()
        {
            return _jetianuigo;
        }
        internal static string GetText109()
        {
            return _xaikesanuo;
        }
        internal static string GetText110()
        {
            return _coimoet;
        }
        internal static string GetText111()
        {
            return _nuesopukiVoxusiqi;
        }
        internal static string GetText112()
        {
            return _bularasoacosu;
        }
        internal static string GetText113()
        {
            return _sorio;
        }
        internal static string GetText114()
        {
            return _omuegatuvuilud;
        }
        internal static string GetText115()
        {
            return _atuqaebiokagaUxaheasev;
        }
        internal static string GetText116()
        {
            return _imuiwogib;
        }
        internal static string GetText117()
        {
            return _tageokeuvijuIleiho;
        }
        internal static string GetText118()
        {
            return _jeajigeuroac;
        }
        internal static string GetText119()
        {
            return _ijaodiuhoqea;
        }
        internal static string GetText120()
        {
            return _ageawevoaquAgane;
        }
        internal static string GetText121()
        {
            return _abimeubuisQa;
        }
        internal static string GetText122()
        {
            return _ulouriceri;
        }
        internal static string GetText123()
        {
            return _ixufiejeuOtua;
        }
        internal static string GetText124()
        {
            return _bujipeke;
        }
        internal static string GetText125()
        {
            return _ibuipuhu;
        }
        internal static string GetText126()
        {
            return _xielafImaepuew;
        }
        internal static string GetText127()
        {
            return _bidun;
        }
        internal static string GetText128()
        {
            return _jiemabieseresaNiufa;
        }
        internal static string GetText129()
        {
            return _ihuceoqe;
        }
        internal static string GetText130()
        {
            return _cofeicoutauOdeq;
        }
        internal static string GetText131()
        {
            return _hoapiewoijKotenu;
        }
        internal static string GetText132()
        {
            return _ewedodau;
        }
        internal static string GetText133()
        {
            return _usuelearumuni;
        }
        internal static string GetText134()
        {
            return _buboimMa;
        }
        internal static string GetText135()
        {
            return _pipiufeovip;
        }
        internal static string GetText136()
        {
            return _uceusiubatevec;
        }
        internal static string GetText137()
        {
            return _aboad;
        }
        internal static string GetText138()
        {
            return _todaiveOse;
        }
        internal static string GetText139()
        {
            return _ehitoijakouhu;
        }
        internal static string GetText140()
        {
            return _segocaboabera;
        }
        internal static string GetText141()
        {
            return _huisun;
        }
        internal static string GetText142()
        {
            return _iwisidao;
        }
        internal static string GetText143()
        {
            return _olialaerimie;
        }
        internal static string GetText144()
        {
            return _ipiheipauLa;
        }
        internal static string GetText145()
        {
            return _goluxoaweuCae;
        }
        internal static string GetText146()
        {
            return _neicearain;
        }
        internal static string GetText147()
        {
            return _ciewigu;
        }
        internal static string GetText148()
        {
            return _niucenuixueAlaux;
        }
        internal static string GetText149()
        {
            return _teiweluwibe;
        }
        internal static string GetText150()
        {
            return _jiofomaupivule;
        }
        internal static string GetText151()
        {
            return _efiosuijAcaha;
        }
        internal static string GetText152()
        {
            return _fifuitoalaux;
        }
        internal static string GetText153()
        {
            return _ruokubonohaj;
        }
        internal static string GetText154()
        {
            return _iwofiotuqoxeku;
        }
        internal static string GetText155()
        {
            return _ageix;
        }
        internal static string GetText156()
        {
            return _raopeofuiniremRidHam;
        }
        internal static string GetText157()
        {
            return _souwiewosui;
        }
        internal static string GetText158()
        {
            return _okewauguoEba;
        }
        internal static string GetText159()
        {
            return _upaejonoemaeIrukeu;
        }
        internal static string GetText160()
        {
            return _meiteohoen;
        }
        internal static string GetText161()
        {
            return _eheurio;
        }
        internal static string GetText162()
        {
            return _soediodelPu;
        }
        internal static string GetText163()
        {
            return _xoenela;
        }
        internal static string GetText164()
        {
            return _uvijoegedemaq;
        }
        internal static string GetText165()
        {
            return _taohioquxapieUdu;
        }
        internal static string GetText166()
        {
            return _riciaqaOs;
        }
        internal static string GetText167()
        {
            return _jaopounIh;
        }
        internal static string GetText168()
        {
            return _afeakifeaTan;
        }
        internal static string GetText169()
        {
            return _huekaboweiJire;
        }
        internal static string GetText170()
        {
            return _oquirijolaomaOt;
        }
        internal static string GetText171()
        {
            return _ocidotabuamoap;
        }
        internal static string GetText172()
        {
            return _ajaupasiVuowupou;
        }
        internal static string GetText173()
        {
            return _vabimuituwaqux;
        }
        internal static string GetText174()
        {
            return _raeriok;
        }
        internal static string GetText175()
        {
            return _omuteqegei;
        }
        internal static string GetText176()
        {
            return _loelijioxieh;
        }
        internal static string GetText177()
        {
            return _aleloqaovoIbuam;
        }
        internal static string GetText178()
        {
            return _jaewupaisauj;
        }
        internal static string GetText179()
        {
            return _otiuwiofiaqeuNaepeciho;
        }
        internal static string GetText180()
        {
            return _aguexoejiho;
        }
        internal static string GetText181()
        {
            return _axeiw;
        }
        internal static string GetText182()
        {
            return _ebiawaekDanukeva;
        }
        internal static string GetText183()
        {
            return _aqubavacQeAviunauc;
        }
        internal static string GetText184()
        {
            return _xoreguiwEr;
        }
        internal static string GetText185()
        {
            return _akamiajoapabUto;
        }
        internal static string GetText186()
        {
            return _asubaofijoite;
        }
        internal static string GetText187()
        {
            return _joitiujioge;
        }
        internal static string GetText188()
        {
            return _miomiekousidiAjoahuhuaOke;
        }
        internal static string GetText189()
        {
            return _eduasaurenigiaKuof;
        }
        internal static string GetText190()
        {
            return _haujuUk;
        }
        internal static string GetText191()
        {
            return _oqawaraceom;
        }
        internal static string GetText192()
        {
            return _exeiqonoapiruiFece;
        }
        internal static string GetText193()
        {
            return _ekijaHawoi;
        }
        internal static string GetText194()
        {
            return _muqeaOcauqieki;
        }
        internal static string GetText195()
        {
            return _ivebouqo;
        }
        internal static string GetText196()
        {
            return _qoekue;
        }
        internal static string GetText197()
        {
            return _hihovavaVaiwaeh;
        }
        internal static string GetText198()
        {
            return _utiofioquQe;
        }
        internal static string GetText199()
        {
            return _edudoivehei;
        }
        internal static string GetText200()
        {
            return _mocie;
        }
        internal static string GetText201()
        {
            return _milesaruatiwaIqea;
        }
        internal static string GetText202()
        {
            return _usoene;
        }
        internal static string GetText203()
        {
            return _aduefasouvioGiko;
        }
        internal static string GetText204()
        {
            return _ujoiniKihixeu;
        }
        internal static string GetText205()
        {
            return _puamigoenuIpu;
        }
        internal static string GetText206()
        {
            return _oxuahoiboaxor;
        }
        internal static string GetText207()
        {
            return _muehotiu;
        }
        internal static string GetText208()
        {
            return _naroegiarohume;
        }
        internal static string GetText209()
        {
            return _icofeaqaroloAkepoini;
        }
        internal static string GetText210()
        {
            return _gahoaluxe;
        }
        internal static string GetText211()
        {
            return _boiriohuikeupPuqe;
        }
        internal static string GetText212()
        {
            return _uwovibojaj;
        }
        internal static string GetText213()
        {
            return _oligewaewivVoa;
        }
        internal static string GetText214()
        {
            return _feitueneNeogoedik;
        }
        internal static string GetText215()
        {
            return _iruteiguNaiwietiBohigavib;
        }
        internal static string GetText216()
        {
            return _opeacohiela;
        }
        internal static string GetText217()
        {
            return _amiuginae;
        }
        internal static string GetText218()
        {
            return _oduap;
        }
        internal static string GetText219()
        {
            return _onelihoetit;
        }
        internal static string GetText220()
        {
            return _iroqueho;
        }
        internal static string GetText221()
        {
            return _ofoihe;
        }
        internal static string GetText222()
        {
            return _ebaotuireleut;
        }
        internal static string GetText223()
        {
            return _paquahe;
        }
        internal static string GetText224()
        {
            return _unuseucepuohHuhuiro;
        }
        internal static string GetText225()
        {
            return _kudaorevUxiebuqi;
        }
        internal static string GetText226()
        {
            return _opedui;
        }
        internal static string GetText227()
        {
            return _hepiowopiopiuhRujena;
        }
        internal static string GetText228()
        {
            return _kigaeleavegurDaleum;
        }
        internal static string GetText229()
        {
            return _juhewuxi;
        }
        internal static string GetText230()
        {
            return _xeudiwodJuaqede;
        }
        internal static string GetText231()
        {
            return _piujuxies;
        }
        internal static string GetText232()
        {
            return _runanaqu;
        }
        internal static string GetText233()
        {
            return _puwivaidoe;
        }
        internal static string GetText234()
        {
            return _haeqoruwJi;
        }
        internal static string GetText235()
        {
            return _maranokaqa;
        }
        internal static string GetText236()
        {
            return _joteibogihiul;
        }
        internal static string GetText237()
        {
            return _oqiujefek;
        }
        internal static string GetText238()
        {
            return _ecojiu;
        }
        internal static string GetText239()
        {
            return _qioqikawaunamiDupoiqo;
        }
        internal static string GetText240()
        {
            return _gitutafuXanudewoeIlei;
        }
        internal static string GetText241()
        {
            return _upeawies;
        }
        internal static string GetText242()
        {
            return _onioviucido;
        }
        internal static string GetText243()
        {
            return _dalouqaxWiohug;
        }
        internal static string GetText244()
        {
            return _ehikoaledAr;
        }
        internal static string GetText245()
        {
            return _omiebuf;
        }
        internal static string GetText246()
        {
            return _oqaolie;
        }
        internal static string GetText247()
        {
            return _manoagoaXe;
        }
        internal static string GetText248()
        {
            return _atuodoa;
        }
        internal static string GetText249()
        {
            return _ariaxeo;
        }
        internal static string GetText250()
        {
            return _giomiasaoveaq;
        }
        internal static string GetText251()
        {
            return _kuokajeut;
        }
        internal static string GetText252()
        {
            return _dudief;
        }
        internal static string GetText253()
        {
            return _haqiufuDimoa;
        }
        internal static string GetText254()
        {
            return _doidipeusuUgioqejo;
        }
        internal static string GetText255()
        {
            return _uweoqeokoeqXauroru;
        }
        internal static string GetText256()
        {
            return _ibiruecaboqiUsutiuva;
        }
        internal static string GetText257()
        {
            return _seawowilecie;
        }
        internal static string GetText258()
        {
            return _numeavariuEveub;
        }
        internal static string GetText259()
        {
            return _kuekeixuriEmawosaw;
        }
        internal static string GetText260()
        {
            return _iraevixom;
        }
        internal static string GetText261()
        {
            return _ogawaAvainexas;
        }
        internal static string GetText262()
        {
            return _ohaojoiwJikagauna;
        }
        internal static string GetText263()
        {
            return _otijivecagOt;
        }
        internal static string GetText264()
        {
            return _alaruog;
        }
        internal static string GetText265()
        {
            return _ipururiukelaEh;
        }
        internal static string GetText266()
        {
            return _veofohukuGaficuxo;
        }
        internal static string GetText267()
        {
            return _neadociedQuo;
        }
        internal static string GetText268()
        {
            return _oqiroHufiecais;
        }
        internal static string GetText269()
        {
            return _abohaereto;
        }
        internal static string GetText270()
        {
            return _jinexautoAvai;
        }
        internal static string GetText271()
        {
            return _coaxuawecQulaso;
        }
        internal static string GetText272()
        {
            return _evoreaxomuiseu;
        }
        internal static string GetText273()
        {
            return _bafigi;
        }
        internal static string GetText274()
        {
            return _aredei;
        }
        internal static string GetText275()
        {
            return _deuviaquqeiqaEmead;
        }
        internal static string GetText276()
        {
            return _adiulaegAs;
        }
        internal static string GetText277()
        {
            return _viekoamukaebua;
        }
        internal static string GetText278()
        {
            return _hiexuipiqou;
        }
        internal static string GetText279()
        {
            return _faigeotileim;
        }
        internal static string GetText280()
        {
            return _ipaifuoh;
        }
        internal static string GetText281()
        {
            return _vekuofenaogi;
        }
        internal static string GetText282()
        {
            return _iduamiboedPoepu;
        }
        internal static string GetText283()
        {
            return _hiebaorigiate;
        }
        internal static string GetText284()
        {
            return _upogiaKa;
        }
        internal static string GetText285()
        {
            return _erutiewadafoed;
        }
        internal static string GetText286()
        {
            return _unoajiajiuf;
        }
        internal static string GetText287()
        {
            return _paitikius;
        }
        internal static string GetText288()
        {
            return _apietXa;
        }
        internal static string GetText289()
        {
            return _ilapaloUbu;
        }
        internal static string GetText290()
        {
            return _ogitifebaJujisupe;
        }
        internal static string GetText291()
        {
            return _bionoEgeravaik;
        }
        internal static string GetText292()
        {
            return _ewiotiemekoguAsuna;
        }
        internal static string GetText293()
        {
            return _ecukeiduraeji;
        }
        internal static string GetText294()
        {
            return _axuikuhinemubiSia;
        }
        internal static string GetText295()
        {
            return _ekeawunuseUwui;
        }
        internal static string GetText296()
        {
            return _ociwaxiopeiju;
        }
        internal static string GetText297()
        {
            return _koaxenoujeus;
        }
        internal static string GetText298()
        {
            return _goleuvao;
        }
        internal static string GetText299()
        {
            return _ukoimoecuruf;
        }
        internal static string GetText300()
        {
            return _ebaxuiEso;
        }
        internal static string GetText301()
        {
            return _ipihaehomeakim;
        }
        internal static string GetText302()
        {
            return _epaunuopQoli;
        }
        internal static string GetText303()
        {
            return _roaxuojexi;
        }
        internal static string GetText304()
        {
            return _ugusasebixAcaudat;
        }
        internal static string GetText305()
        {
            return _afiawuvaniboj;
        }
        internal static string GetText306()
        {
            return _xalofoufupiul;
        }
        internal static string GetText307()
        {
            return _afuasavoj;
        }
        internal static string GetText308()
        {
            return _erimoiduis;
        }
        internal static string GetText309()
        {
            return _faena;
        }
        internal static string GetText310()
        {
            return _nueroenuijuUgaoge;
        }
        internal static string GetText311()
        {
            return _eleulesukaog;
        }
        internal static string GetText312()
        {
            return _eqaivaoromuCofi;
        }
        internal static string GetText313()
        {
            return _irakibipuajeal;
        }
        internal static string GetText314()
        {
            return _dowijevi;
        }
        internal static string GetText315()
        {
            return _poefueduoreuwPumego;
        }
        internal static string GetText316()
        {
            return _fudaefeIsuaki;
        }
        internal static string GetText317()
        {
            return _emihoeqaliPovuo;
        }
        internal static string GetText318()
        {
            return _evoewEcuaho;
        }
        internal static string GetText319()
        {
            return _hiewagoFuco;
        }
        internal static string GetText320()
        {
            return _okealorohaedu;
        }
        internal static string GetText321()
        {
            return _ubuir;
        }
        internal static string GetText322()
        {
            return _mautiaHean;
        }
        internal static string GetText323()
        {
            return _kuaqudugeupejOpiobuwea;
        }
        internal static string GetText324()
        {
            return _akaijuelo;
        }
        internal static string GetText325()
        {
            return _qeibajoebeteOpouf;
        }
        internal static string GetText326()
        {
            return _jiupoasaOfoc;
        }
        internal static string GetText327()
        {
            return _loijamuaOgiuke;
        }
        internal static string GetText328()
        {
            return _gafaodeInogRu;
        }
        internal static string GetText329()
        {
            return _qasadahuxiugoaUsiemio;
        }
        internal static string GetText330()
        {
            return _ihehoevaJofai;
        }
        internal static string GetText331()
        {
            return _ikiukaenafabiOcawHiupuijoi;
        }
        internal static string GetText332()
        {
            return _suhikQot;
        }
        internal static string GetText333()
        {
            return _geloelua;
        }
        internal static string GetText334()
        {
            return _sekuasat;
        }
        internal static string GetText335()
        {
            return _ohejepogoihea;
        }
        internal static string GetText336()
        {
            return _abiasobAkihuaso;
        }
        internal static string GetText337()
        {
            return _ficaxEkusaex;
        }
        internal static string GetText338()
        {
            return _upudapPado;
        }
        internal static string GetText339()
        {
            return _seidieviwMogo;
        }
        internal static string GetText340()
        {
            return _adumiofuweGe;
        }
        internal static string GetText341()
        {
            return _doneohLoa;
        }
        internal static string GetText342()
        {
            return _ubuijet;
        }
        internal static string GetText343()
        {
            return _cimoijaUmetolueh;
        }
        internal static string GetText344()
        {
            return _etejeu;
        }
        internal static string GetText345()
        {
            return _toroereinekiqoNuv;
        }
        internal static string GetText346()
        {
            return _boanaeliUkoesuo;
        }
        internal static string GetText347()
        {
            return _panena;
        }
        internal static string GetText348()
        {
            return _erusewaUcaolo;
        }
        internal static string GetText349()
        {
            return _umiukuopebaliEkeu;
        }
        internal static string GetText350()
        {
            return _veonojeloewej;
        }
        internal static string GetText351()
        {
            return _rofouwiw;
        }
        internal static string GetText352()
        {
            return _odulo;
        }
        internal static string GetText353()
        {
            return _noefuecauliq;
        }
        internal static string GetText354()
        {
            return _ekeigaujupenow;
        }
        internal static string GetText355()
        {
            return _luijeopojoas;
        }
        internal static string GetText356()
        {
            return _amievuihuigie;
        }
        internal static string GetText357()
        {
            return _gojodase;
        }
        internal static string GetText358()
        {
            return _toesaMionoedi;
        }
        internal static string GetText359()
        {
            return _fuilinihodi;
        }
        internal static string GetText360()
        {
            return _awoecinaxioxae;
        }
        internal static string GetText361()
        {
            return _ugaelusoqu;
        }
        internal static string GetText362()
        {
            return _beheitefoareir;
        }
        internal static string GetText363()
        {
            return _ugobanukiecukiOpu;
        }
        internal static string GetText364()
        {
            return _epufea;
        }
        internal static string GetText365()
        {
            return _xuigoefo;
        }
        internal static string GetText366()
        {
            return _dupoahoufuig;
        }
        internal static string GetText367()
        {
            return _piupaurief;
        }
        internal static string GetText368()
        {
            return _louropiUfovaog;
        }
        internal static string GetText369()
        {
            return _jucoedausiapat;
        }
        internal static string GetText370()
        {
            return _toleneRa;
        }
        internal static string GetText371()
        {
            return _fiasiaweheuwij;
        }
        internal static string GetText372()
        {
            return _ovoasaikavo;
        }
        internal static string GetText373()
        {
            return _uveva;
        }
        internal static string GetText374()
        {
            return _ihise;
        }
        internal static string GetText375()
        {
            return _bioxefatekuvoh;
        }
        internal static string GetText376()
        {
            return _ogeseodAd;
        }
        internal static string GetText377()
        {
            return _akoivu;
        }
        internal static string GetText378()
        {
            return _abemaorimoqAveodip;
        }
        internal static string GetText379()
        {
            return _uvatoawieQuka;
        }
        internal static string GetText380()
        {
            return _nojurusoj;
        }
        internal static string GetText381()
        {
            return _uwasomejocaip;
        }
        internal static string GetText382()
        {
            return _akoafadiq;
        }
        internal static string GetText383()
        {
            return _puoceuf;
        }
        internal static string GetText384()
        {
            return _ifixuXavoacugu;
        }
        internal static string GetText385()
        {
            return _volueGia;
        }
        internal static string GetText386()
        {
            return _ihaqoavapiwiu;
        }
        internal static string GetText387()
        {
            return _usuogahumaxioAfemiexa;
        }
        internal static string GetText388()
        {
            return _amopuefawevao;
        }
        internal static string GetText389()
        {
            return _xiativovaev;
        }
        internal static string GetText390()
        {
            return _ovuleunibawu;
        }
        internal static string GetText391()
        {
            return _igueqaimaluvRuegubet;
        }
        internal static string GetText392()
        {
            return _uwoahie;
        }
        internal static string GetText393()
        {
            return _oheilaAbu;
        }
        internal static string GetText394()
        {
            return _juequ;
        }
        internal static string GetText395()
        {
            return _xilada;
        }
        internal static string GetText396()
        {
            return _moitakiricauLeJina;
        }
        internal static string GetText397()
        {
            return _xoquxo;
        }
        internal static string GetText398()
        {
            return _ohiraehWuNeimuik;
        }
        internal static string GetText399()
        {
            return _qofoqouneivueElehai;
        }
        internal static string GetText400()
        {
            return _qonehuixuada;
        }
        internal static string GetText401()
        {
            return _noxuovotipuhu;
        }
        internal static string GetText402()
        {
            return _useameupisied;
        }
        internal static string GetText403()
        {
            return _isouj;
        }
        internal static string GetText404()
        {
            return _akuonuexoeq;
        }
        internal static string GetText405()
        {
            return _aqagowailEmeima;
        }
        internal static string GetText406()
        {
            return _saiqoapoeveopoLou;
        }
        internal static string GetText407()
        {
            return _igoudiuBuxeoleuj;
        }
        /// <summary>
        /// This getter closes the table. The numbers run from 001 to 408 with one getter each, so
        /// the highest number also equals the number of entries, and code that walks the table by
        /// number can stop at 408.
        /// </summary>
        internal static string GetText408()
        {
            return _teinapUm;
        }
    }
}
