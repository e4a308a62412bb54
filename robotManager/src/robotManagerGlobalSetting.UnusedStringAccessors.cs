/*
 * Hands out private string fields of the settings class, each through its own parameterless static
 * method that returns the field as it stands at the moment of the call.
 */
namespace robotManager
{
	public partial class robotManagerGlobalSetting : robotManager.Helpful.Settings
	{
		/// <summary>
		/// Returns the field with no null check or fallback, so a field that holds null comes back
		/// to the caller as null.
		/// </summary>
		internal static string BuawuawapKaowouxoa()
		{
			return _eroufajainaiwa;
		}

		internal static string Kauwauceiwag()
		{
			return _iqeonoicahLiceoq;
		}

		internal static string QuopaihouqiuSuike()
		{
			return _rusakuvuix;
		}

		internal static string JurupHemie()
		{
			return _doakiUgGoqia;
		}

		internal static string Ujequi()
		{
			return _adaedoisebuevKiniusuep;
		}

		internal static string Hauqie()
		{
			return _udailiIdaEgu;
		}

		internal static string Banaeg()
		{
			return _cifieko;
		}

		internal static string JeudoiduokiaAxaxu()
		{
			return _usiaruta;
		}

		internal static string Axubumue()
		{
			return _wuasoiwe;
		}

		internal static string Feuqeawupeor()
		{
			return _okimijedeOfucAvon;
		}

		/// <summary>
		/// As with the other accessors, nothing is cached: the field is read afresh on each call,
		/// so a value assigned to it later is what the next call returns.
		/// </summary>
		internal static string Atawianuiga()
		{
			return _kadekiUwuen;
		}

		internal static string IhoetaqogouqQaucipuo()
		{
			return _cowex;
		}

		internal static string Oxoufuliguaf()
		{
			return _cuapokiabEmu;
		}

		internal static string ItufaifeoRui()
		{
			return _niqaposokeuHapuifiot;
		}

		internal static string Ujakeugeroise()
		{
			return _suanuopewar;
		}

		internal static string Pauniqisuatet()
		{
			return _ilelueWiuje;
		}

		internal static string Vecuruinie()
		{
			return _uneoqaofoama;
		}

		internal static string Umuoduah()
		{
			return _qeuqaileif;
		}

		internal static string Efeokuanoecuon()
		{
			return _qikaqaegaojawIjujoriu;
		}

		internal static string Egeibu()
		{
			return _giqajiegIviaruol;
		}

		internal static string Piubeli()
		{
			return _dioqeuhoApiuvuqal;
		}

		/// <summary>
		/// Because these are static reads with no locking, a call made while another thread assigns
		/// the field may return either the old value or the new one.
		/// </summary>
		internal static string Sieqeroid()
		{
			return _dohainegaduiIruwo;
		}

		internal static string OcujoaboehipiQoakijipRiohau()
		{
			return _buesecabeataecUteuq;
		}

		internal static string Eluesa()
		{
			return _eloxawiu;
		}

		internal static string Voaguimuolife()
		{
			return _teholimureuUneafo;
		}

		internal static string ElucamaepouxuoReibitiwe()
		{
			return _osaoxod;
		}

		internal static string QetiuqaiwaifacMuosuaki()
		{
			return _umual;
		}

		internal static string Ovitiuqui()
		{
			return _awowoakuviloinIti;
		}

		internal static string Jofaomih()
		{
			return _vaimaigan;
		}

		internal static string UreanahiwomAhoa()
		{
			return _ecaxeicuixoivu;
		}

		internal static string Quveigueva()
		{
			return _buajitaorurobe;
		}

		internal static string Ubaenoqegegead()
		{
			return _lodiuroap;
		}

		internal static string OquimibDao()
		{
			return _efeabuinFubuar;
		}

		internal static string SuwegualiaBeleacap()
		{
			return _adowiVemoalaec;
		}

		internal static string FoewonaeqaXuoki()
		{
			return _eboufeni;
		}

		internal static string OcusabapoagGediq()
		{
			return _vioge;
		}

		internal static string Eseowi()
		{
			return _qeowusojiogUnituq;
		}

		internal static string Keheviuno()
		{
			return _odaquwuifTehuto;
		}

		internal static string UtimuaruIteUvacipus()
		{
			return _ufexaOhoroa;
		}

		internal static string Kequpeavodau()
		{
			return _ebudadupo;
		}

		internal static string Exeto()
		{
			return _iheavi;
		}

		internal static string UmuereUhaefaBucuesoqo()
		{
			return _lurise;
		}

		internal static string Ekoniwuam()
		{
			return _qetomuarejoibi;
		}

		/// <summary>
		/// Each field is read by exactly one method in this list, so renaming or retyping a field
		/// means changing only its own accessor.
		/// </summary>
		internal static string XebuipopailewDoecoir()
		{
			return _uqineXofeurao;
		}

	}
}
