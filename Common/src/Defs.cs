/// <summary>
/// Collects the installer's file names, relative source paths, install-time target paths and
/// registry keys as string constants, most of them joined at compile time from the NsiDefs
/// constants this class inherits. Every *_IN_PATH value begins with .\ and so resolves against the
/// current directory, while *_OUT_PATH targets begin with [INSTALLDIR] and the tool paths with
/// [System64Folder], tokens this class leaves as plain text. A few values can't be constants: the
/// port properties turn NsiDefs integers into text, and VERSION_BUILD and PRODUCT_CLIENT_TAG hide
/// the NsiDefs constants of the same name so that a value given to BuildProperties.Init wins.
/// INSTALLER_FILE and SERV_INSTALLER are recomputed on each read, so Init has to run before they
/// are read for an override to show.
/// </summary>
public class Defs : NsiDefs
{
	/// <summary>
	/// Written out in full rather than built from PRODUCT_TITLE and PRODUCT_VERSION, so changing
	/// those in NsiDefs leaves this title as it is.
	/// </summary>
	public const string TITLE                                  = "Hotspot Shield 6.2.0";
	public const string HOME                                   = ".";
	/// <summary>
	/// The .\bin\ paths below spell the folder out instead of using HOME_BIN, so changing this
	/// value moves none of them.
	/// </summary>
	public const string HOME_BIN                               = @".\bin";
	public const string HOME_COMMON                            = @".\common";
	public const string DRIVER_DIR                             = @"driver";
	public const string BIN_DIR                                = "bin";
	public const string CONFIG_DIR                             = "config";
	public const string HSSWPR_DIR                             = "HssWPR";
	public const string LANG_DIR                               = "lang";
	/// <summary>
	/// Resolves to .\bin\lang\hss, the product id's folder inside the source language directory.
	/// </summary>
	public const string LANG_DIR_IN_PATH                       = @".\bin\" + LANG_DIR + @"\" + INSTALL_PRODUCT_ID;
	/// <summary>
	/// The Windows uninstall registry key with PRODUCT_LABEL as its last part, so renaming the
	/// label changes which key this names.
	/// </summary>
	public const string INSTALL_SUB_KEY                        = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + PRODUCT_LABEL;
	public const int    HASH_VERSION                           = 2;
	/// <summary>
	/// C# doesn't expand ${...}, so this constant holds the placeholder text itself, while TAP_VER
	/// and TAP_DRV are joined by the compiler into taphss and taphss.sys.
	/// </summary>
	public const string TAP_NAME                               = "${PRODUCT_TAP_NAME}";
	public const string TAP_VER                                = PRODUCT_TAP_VARIANT;
	public const string TAP_DRV                                = PRODUCT_TAP_VARIANT + ".sys";
	/// <summary>
	/// The Vista set follows the same pattern and gives taphss6 and taphss6.sys.
	/// </summary>
	public const string TAP_NAME_FOR_VISTA                     = "${PRODUCT_TAP_NAME_FOR_VISTA}";
	public const string TAP_VER_FOR_VISTA                      = PRODUCT_TAP_VARIANT_FOR_VISTA;
	public const string TAP_DRV_FOR_VISTA                      = PRODUCT_TAP_VARIANT_FOR_VISTA + ".sys";
	/// <summary>
	/// Prefixes without an extension; the Vista one mixes a verbatim literal with a regular one
	/// whose \\ escape gives .\tapdrv\win7\tapdrvr6.
	/// </summary>
	public const string TAP_SRC_PATH_PREFIX_FOR_WIN8           = @".\tapdrv\" + "tapdrvr6";
	public const string TAP_SRC_PATH_PREFIX_FOR_VISTA          = @".\tapdrv\" + "win7\\tapdrvr6";
	public const string TAP_INSTALL                            = "tapinstall";
	public const string TAP_INSTALL_EXE                        = TAP_INSTALL + ".exe";
	/// <summary>
	/// The 64-bit and 32-bit copies of one tool, under bin\amd64 and bin\i386.
	/// </summary>
	public const string TAP_INSTALL_EXE_X64_SRC_PATH           = @".\bin\amd64\" + TAP_INSTALL_EXE;
	public const string TAP_INSTALL_EXE_X86_SRC_PATH           = @".\bin\" + "i386\\" + TAP_INSTALL_EXE;
	/// <summary>
	/// Gives config.hvpn; PROXY_CONFIG_FILE and SERV_CONFIG_EXT take the same NsiDefs extension.
	/// </summary>
	public const string CONFIG_FILE                            = "config." + PRODUCT_FILE_EXT;
	public const string DEFAULT_SD_MAIN_FILE                   = "sd-info-main.cfg";
	public const string DEFAULT_SD_DIRECT_FILE                 = "sd-info-direct.cfg";
	/// <summary>
	/// The placeholder names match NsiDefs constants, yet C# substitutes nothing, so the value is
	/// the ${...} text and not config.base.
	/// </summary>
	public const string BASE_CONFIG_FILE                       = "${PRODUCT_HTTP_BASENAME}.${PRODUCT_BASEFILE_EXT}";
	public const string CONFIG_DIR_IN_PATH                     = @".\" + CONFIG_DIR;
	public const string PROXY_CONFIG_FILE                      = "proxy." + PRODUCT_FILE_EXT;
	public const string SDPATCH_EXE                            = "sdps.exe";
	public const string SDPATCH_EXE_IN_PATH                    = @".\sdpkg\" + SDPATCH_EXE;
	public const string ICON_OFFSET_CONFIG                     = "icooff.cfg";
	public const string ICON_OFFSET_CONFIG_IN_PATH             = @".\" + CONFIG_DIR + @"\" + ICON_OFFSET_CONFIG;
	public const string SERV_NAME                              = PRODUCT_SERVICE;
	public const string SERV_EXE                               = SERV_NAME + ".exe";
	/// <summary>
	/// Source .\bin\hss\cmw_srv.exe pairs with target [INSTALLDIR]bin\cmw_srv.exe: a per-product
	/// source folder but a flat target, as for the tray below.
	/// </summary>
	public const string SERV_EXE_IN_PATH                       = @".\bin\" + INSTALL_PRODUCT_ID + @"\" + SERV_EXE;
	public const string SERV_EXE_OUT_PATH                      = @"[INSTALLDIR]bin\" + SERV_EXE;
	public const string OPENVPN_EXE                            = PRODUCT_DAEMON + ".exe";
	/// <summary>
	/// Unlike the service and tray, the daemon's source sits directly in .\bin, with no product-id
	/// folder.
	/// </summary>
	public const string OPENVPN_EXE_IN_PATH                    = @".\bin\" + OPENVPN_EXE;
	public const string OPENVPN_EXE_OUT_PATH                   = @"[INSTALLDIR]bin\" + OPENVPN_EXE;
	public const string TRAY_EXE                               = PRODUCT_TRAY + ".exe";
	public const string TRAY_EXE_IN_PATH                       = @".\bin\" + INSTALL_PRODUCT_ID + @"\" + TRAY_EXE;
	public const string TRAY_EXE_OUT_PATH                      = @"[INSTALLDIR]bin\" + TRAY_EXE;
    public const string TRAY_SERVICE_EXE                       = PRODUCT_TRAY_SERVICE + ".exe";
    /// <summary>
    /// The tray service has a source path here but no *_OUT_PATH of its own.
    /// </summary>
    public const string TRAY_SERVICE_EXE_IN_PATH               = @".\bin\" + INSTALL_PRODUCT_ID + @"\" + TRAY_SERVICE_EXE;
	public const string SERV_CONFIG_DIR                        = @"[INSTALLDIR]config";
	public const string SERV_HTDOCS_DIR                        = @"[INSTALLDIR]htdocs";
	public const string SERV_CONFIG_EXT                        = PRODUCT_FILE_EXT;
	public const string SERV_PRIORITY                          = "NORMAL_PRIORITY_CLASS";
	public const string SERV_LOG_DIR                           = @"[INSTALLDIR]log";
	/// <summary>
	/// Gives [INSTALLDIR]log\oas.log; the verify folder sits inside the same log folder.
	/// </summary>
	public const string SERV_LOG_PATH                          = SERV_LOG_DIR + @"\oas.log";
	public const string SERV_VERIFY_DIR                        = SERV_LOG_DIR + @"\verify";
	/// <summary>
	/// The append flag and the DPORT bounds are stored as text, like the SERV_*_PORT properties
	/// below.
	/// </summary>
	public const string SERV_LOG_APPEND                        = "0";
	public const string SERV_DPORT_START                       = "56700";
	public const string SERV_DPORT_END                         = "56999";
	public const string SERV_LOCAL_ADDR                        = "127.0.0.1";
	public const string SERV_UPDATE_DIR                        = @"[INSTALLDIR]update";
	public const string VISTA_HLP_DLL                          = "vistahlp.dll";
	/// <summary>
	/// Resolves to .\common\vistahlp.dll; most helper files below are placed under HOME_COMMON the
	/// same way.
	/// </summary>
	public const string VISTA_HLP_DLL_IN_PATH                  = HOME_COMMON + @"\" + VISTA_HLP_DLL;
	/// <summary>
	/// A regular literal: each \\ becomes one backslash and ${CONFIG_DIR} stays as text, since C#
	/// doesn't swap in the CONFIG_DIR constant.
	/// </summary>
	public const string ELITE_STORE_FILE_SRC_PATH              = "${CONFIG_DIR}\\hss_data\\el";
	public const string MSVC_DLLS_HOME                         = HOME_COMMON + @"\redist\v14\x86";
	/// <summary>
	/// A *.dll wildcard over the x86 v14 redist folder, not one file; CURL_DIR_IN_PATH is a pattern
	/// of the same kind.
	/// </summary>
	public const string MSVC_DLLS_PATH                         = MSVC_DLLS_HOME + @"\*.dll";
	/// <summary>
	/// Registry path for the x86 14.0 runtime, matching the x86 v14 folder above.
	/// </summary>
	public const string MSVC_REDIST_REG_PATH                   = @"Software\Microsoft\VisualStudio\14.0\VC\Runtimes\x86";
	public const string HSS_CRASHRPT_LANG_INI                  = "crashrpt_lang.ini";
	public const string CRASHRPT_LANG_INI_IN_PATH              = HOME_COMMON + @"\" + HSS_CRASHRPT_LANG_INI;
	public const string CRASHRPT_DLL                           = "CrashRpt1403.dll";
	public const string CRASHRPT_DLL_IN_PATH                   = HOME_COMMON + @"\" + CRASHRPT_DLL;
	public const string CRASHSENDER_EXE                        = "CrashSender1403.exe";
	public const string CRASHSENDER_EXE_IN_PATH                = HOME_COMMON + @"\" + CRASHSENDER_EXE;
	public const string HSS_INSTALL_HELPER_EXE                 = "HssInstaller.exe";
	public const string HSS_INSTALL_HELPER_EXE64               = "HssInstaller64.exe";
	public const string HSS_INSTALL_HELPER_EXE_IN_PATH         = HOME_COMMON + @"\" + HSS_INSTALL_HELPER_EXE;
	/// <summary>
	/// Spells .\common\ out instead of using HOME_COMMON, so it won't follow a change there;
	/// AF_BUREAU_CMD64_IN_PATH does the same.
	/// </summary>
	public const string HSS_INSTALL_HELPER_EXE64_SRC_PATH = @".\common\" + HSS_INSTALL_HELPER_EXE64;
	public const string HSS_INSTALL_HELPER_OUT_DIR             = @"[INSTALLDIR]bin";
	public const string HSS_INSTALL_HELPER_EXE_OUT_PATH        = HSS_INSTALL_HELPER_OUT_DIR + @"\" + HSS_INSTALL_HELPER_EXE;
	/// <summary>
	/// Both helper target paths point into [INSTALLDIR]bin.
	/// </summary>
	public const string HSS_INSTALL_HELPER_EXE64_OUT_PATH   = HSS_INSTALL_HELPER_OUT_DIR + @"\" + HSS_INSTALL_HELPER_EXE64;
	public const string HYDRA_EXE                              = "hydra.exe";
	public const string HYDRA_EXE_IN_PATH                      = HOME_COMMON + @"\" + HYDRA_EXE;
	public const string HYDRA_EXE_OUT_PATH                     = @"[INSTALLDIR]bin\" + HYDRA_EXE;
	public const string AFVPN_DLL                              = "afvpn.dll";
	public const string AFVPN_DLL_IN_PATH                      = HOME_COMMON + @"\" + AFVPN_DLL;
	public const string FBW_EXE                                = "FBW.exe";
	public const string FBW_EXE_IN_PATH                        = @".\fbw\" + FBW_EXE;
	public const string FBWMGR_EXE                             = "FBWMgr.exe";
	public const string FBWMGR_EXE_IN_PATH                     = @".\fbw\" + FBWMGR_EXE;
	public const string HSS_FBW_BYPASS_INFO_FILE               = "fbw-info-direct.cfg";
	public const string HSS_FBW_BYPASS_INFO_FILE_HOME          = CONFIG_DIR_IN_PATH;
	/// <summary>
	/// Resolves to .\config\fbw-info-direct.cfg; the _HOME constant above it names the same
	/// .\config folder through CONFIG_DIR_IN_PATH.
	/// </summary>
	public const string HSS_FBW_BYPASS_INFO_IN_PATH            = @"." + @"\" + CONFIG_DIR + @"\" + HSS_FBW_BYPASS_INFO_FILE;
	public const string HSS_PROXY_PAC_FILE                     = "proxy.pac";
	public const string HSS_PROXY_PAC_FILE_HOME                = CONFIG_DIR_IN_PATH;
	public const string HSS_PROXY_PAC_FILE_IN_PATH             = @"." + @"\" + CONFIG_DIR + @"\" + HSS_PROXY_PAC_FILE;
	public const string AF_BUREAU_DLL                          = "cfghlp.dll";
	public const string AF_BUREAU_DLL_IN_PATH                  = HOME_COMMON + @"\" + AF_BUREAU_DLL;
	public const string AF_BUREAU_CMD64                        = "cfghlp_cmd64.exe";
	public const string AF_BUREAU_CMD64_IN_PATH                = @".\common\" + AF_BUREAU_CMD64;
	public const string NETREP_DLL_PREFIX                      = "NetworkRep";
	/// <summary>
	/// Gives NetworkRep.6.2.0.dll, so a change to PRODUCT_VERSION renames this file as well.
	/// </summary>
	public const string NETREP_DLL                             = NETREP_DLL_PREFIX + "." + PRODUCT_VERSION + ".dll";
	public const string NETREP_DLL_SRC_PATH                    = HOME_COMMON + @"\" + NETREP_DLL;
	public const string CURL_DIR_IN_PATH                       = HOME_COMMON + @"\curl\*.dll";
	public const string AF_PROXY_EXE                           = "af_proxy_cmd.exe";
	public const string AF_PROXY_REP_EXE                       = "af_proxy_cmd_rep.exe";
	public const string CPAU_DLL                               = "cpau.dll";
	public const string CPAU_DLL_IN_PATH                       = HOME_COMMON + @"\" + CPAU_DLL;
    public const string HSSWD_BIN_DIR                          = @"[INSTALLDIR]bin";
    public const string SERV_HSSWD_DIR                         = @"[INSTALLDIR]hsswd";
    /// <summary>
    /// Gives hsswd.exe, whose name without .exe is also the bundle id below.
    /// </summary>
    public const string HSSWD_EXE                              = INSTALL_PRODUCT_ID + "wd.exe";
    public const string HSSWD_BUNDLE_ID                        = INSTALL_PRODUCT_ID + "wd";
    public const string LAUNCHER_EXE                          = "Launcher.exe";
    public const string LAUNCHER_EXE_IN_PATH                   = @".\bin\" + INSTALL_PRODUCT_ID + @"\" + LAUNCHER_EXE;
	public const string WDDLL_DLL                              = "wddll.dll";
	public const string WDDLL_DLL_IN_PATH                      = HOME_COMMON + @"\" + WDDLL_DLL;
	public const string AF_CERT_16_NAME                        = "af16.cer";
	public const string AF_CERT_16_SRC_PATH                    = @".\signer\" + AF_CERT_16_NAME;
	public const string AF_CERT_NAME                           = "af.cer";
	public const string AF_CERT_SRC_PATH                       = @".\signer\" + AF_CERT_NAME;
	public const string AF_CERT_SHA256_NAME                    = "af2.cer";
	public const string AF_CERT_SHA256_SRC_PATH                = @".\signer\" + AF_CERT_SHA256_NAME;
	/// <summary>
	/// Same file name as HSS_INSTALL_HELPER_EXE, and CFG_MGR_EXE_PATH equals
	/// HSS_INSTALL_HELPER_EXE_OUT_PATH, but they are separate literals, so editing one leaves the
	/// other unchanged.
	/// </summary>
	public const string CFG_MGR_EXE                            = "HssInstaller.exe";
	public const string CFG_MGR_EXE_PATH                       = @"[INSTALLDIR]bin\" + CFG_MGR_EXE;
	public const string CFG_STARTUP_FILE_NAME                  = "startup.cfg";
	/// <summary>
	/// The startup file's root node name is the config folder name, config.
	/// </summary>
	public const string CFG_STARTUP_ROOT_NODE                  = CONFIG_DIR;
	public const string ICON_DIR                               = @"." + @"\" + CONFIG_DIR;
	public const string UNINSTALL_FILE                         = "Uninstall.exe";
	public const string ICON_FILE                              = INSTALL_PRODUCT_ID + ".ico";
	/// <summary>
	/// un + hss + .ico gives unhss.ico beside hss.ico.
	/// </summary>
	public const string ICON_FILE_UNINSTALL                    = "un" + INSTALL_PRODUCT_ID + ".ico";
	/// <summary>
	/// Resolves to .\config\hss, so LICENSE_PATH is .\config\hss\license.txt.
	/// </summary>
	public const string LICENSE_DIR                            = @"." + @"\" + CONFIG_DIR + @"\" + INSTALL_PRODUCT_ID;
	public const string LICENSE_FILE_CLICK_THROUGH             = "click-through.rtf";
	public const string LICENSE_FILE                           = "license.txt";
	public const string LICENSE_PATH                           = LICENSE_DIR + @"\" + LICENSE_FILE;
	public const string ICON_PATH                              = @"." + @"\" + CONFIG_DIR + @"\" + ICON_FILE;
	/// <summary>
	/// Each *_KEY below is a value name inside this TCP/IP Parameters key, followed by the integer
	/// paired with it.
	/// </summary>
	public const string TCP_RWIN_PARAMS_REG_KEY                = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
	public const string TCP_RWIN_GLOBAL_MAX_WINDOW_SIZE_KEY    = @"GlobalMaxTcpWindowSize";
	public const int    TCP_RWIN_GLOBAL_MAX_WINDOW_SIZE_VALUE = 256960;
	public const string TCP_RWIN_WINDOW_SIZE_KEY               = @"TcpWindowSize";
	public const int    TCP_RWIN_WINDOW_SIZE_VALUE             = 256960;
	public const string TCP_RWIN_1323_OPTIONS_KEY              = @"Tcp1323Opts";
	public const int    TCP_RWIN_1323_OPTIONS_VALUE            = 1;
	public const string HSSWPR_HOME                            = @".\" + HSSWPR_DIR;
	public const string HSSWPR_INSTALLER_WPR_CONFIG            = "wpr.conf";
	public const string HSSWPR_INSTALLER_WPR_CONFIG_IN_PATH    = @"." + @"\" + HSSWPR_DIR + @"\" + INSTALL_PRODUCT_ID + @"\" + HSSWPR_INSTALLER_WPR_CONFIG;
	/// <summary>
	/// Two levels above the current directory rather than below it; AH resolves to
	/// ..\..\shared\htdocs_hss_win_4.
	/// </summary>
	public const string SHARED_HOME                            = @"..\..\" + "shared";
	public const string AH                                     = @"..\..\shared\" + "htdocs_" + INSTALL_PRODUCT_ID + "_win_4";
	public const string AUTOMODE_UNBLOCK_RULES_FILE            = "unblock-rules.cfg";
	public const string AUTOMODE_UNBLOCK_RULES_FILE_HOME       = CONFIG_DIR_IN_PATH;
	public const string AUTOMODE_UNBLOCK_RULES_FILE_IN_PATH    = @"." + @"\" + CONFIG_DIR + @"\" + AUTOMODE_UNBLOCK_RULES_FILE;
	public const string USER_NETWORK_SETTINGS_RULES_FILE          = "unr.cfg";
	public const string USER_NETWORK_SETTINGS_RULES_FILE_HOME     = CONFIG_DIR_IN_PATH;
	/// <summary>
	/// The one rules file named _SRC_PATH, yet its value has the same .\config\ form as the
	/// _IN_PATH files around it.
	/// </summary>
	public const string USER_NETWORK_SETTINGS_RULES_FILE_SRC_PATH = @"." + @"\" + CONFIG_DIR + @"\" + USER_NETWORK_SETTINGS_RULES_FILE;
	public const string USER_NETWORK_SETTINGS_DEFAULT_RULES_FILE      = "dnr.cfg";
	public const string USER_NETWORK_SETTINGS_DEFAULT_RULES_FILE_IN_PATH = @"." + @"\" + CONFIG_DIR + @"\" + USER_NETWORK_SETTINGS_DEFAULT_RULES_FILE;
	
	public const string TaskkillExe               = @"[System64Folder]taskkill.exe";
	public const string NetExe                    = @"[System64Folder]net.exe";
	public const string ScExe                     = @"[System64Folder]sc.exe";
	public const string CertutilExe               = @"[System64Folder]certutil.exe";
  
	/// <summary>
	/// Returns INSTALLER_FILE, so it shows a PRODUCT_CLIENT_TAG override as well.
	/// </summary>
	public static string SERV_INSTALLER
	{
	    get
	    {
	        return INSTALLER_FILE;
	    }
	}
	
	/// <summary>
	/// C# can't make string + int a constant, so the ports are properties; 895 reads as "895".
	/// </summary>
	public static string SERV_HTTP_PORT
	{
	    get
	    {
	        return "" + PRODUCT_HTTP_PORT;
	    }
	}

	public static string SERV_FBW_PORT
	{
	    get
	    {
	        return "" + PRODUCT_FBW_PORT;
	    }
	}
	
	public static string SERV_TRAY_PORT
	{
	    get
	    {
	        return "" + PRODUCT_TRAY_PORT;
	    }
	}

    /// <summary>
    /// new hides the NsiDefs constant: code naming Defs.VERSION_BUILD runs this getter, while
    /// NsiDefs.VERSION_BUILD still compiles to "0".
    /// </summary>
    public static new string VERSION_BUILD
	{
		get
		{
            // With /DVERSION_BUILD=17 passed to Init this returns 17; with no such key it returns
            // the NsiDefs value "0".
            Setup.Common.BuildProperties p = Setup.Common.BuildProperties.Instance;
            if (p.ContainsKey("VERSION_BUILD"))
    			return p["VERSION_BUILD"];
            else
                return NsiDefs.VERSION_BUILD;
		}
	}
    
	public static new string PRODUCT_CLIENT_TAG
	{
		get
		{
			Setup.Common.BuildProperties p = Setup.Common.BuildProperties.Instance;
            // A key Init stored with no '=' holds an empty string yet still counts, so the tag
            // becomes empty instead of falling back.
            if (p.ContainsKey("PRODUCT_CLIENT_TAG"))
                return p["PRODUCT_CLIENT_TAG"];
            else
                return NsiDefs.PRODUCT_CLIENT_TAG;
		}
	}

	/// <summary>
	/// Within Defs, PRODUCT_CLIENT_TAG binds to the property above, not the NsiDefs constant,
	/// whereas PRODUCT_PREFIX and PRODUCT_VERSION are constants.
	/// </summary>
	public static string INSTALLER_FILE
	{
		get
		{
			// For example HSS-6.2.0-install-ZendaLio-1.exe when no tag is overridden.
			return string.Format("{0}-{1}-install-{2}.exe", PRODUCT_PREFIX, PRODUCT_VERSION, PRODUCT_CLIENT_TAG);
		}
	}
}
