/*
 * A static bridge that forwards Unity game calls to an Android Java plugin for ads, purchases,
 * social login and sharing, leaderboards, analytics, cloud files, permissions and device
 * utilities. Nearly every public method packs its arguments into an object array and calls a Java
 * static method of the same name through a lazily cached AndroidJavaClass. Value-returning methods
 * read back an int, long or string, and several turn an int into a bool by comparing it with 1.
 * Events flow the other way through the set...CallBack methods, which register an integer callback
 * type together with a game object name and a method name. twitterFollow and emailTo open URLs
 * through Unity instead of calling the plugin.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
namespace TallaFen.Tools.IAP
{
/// <summary>
/// Every member is static, and the only mutable state is the two cached Java class handles. Callers
/// need no instance and no setup call before the first bridge call, because each method fetches the
/// handle itself.
/// </summary>
public class IxlatorIAPSDK {
	/// <summary>
	/// Both success flags are 1. ifSucFetchPushAd compares against FLAG_FETCH_PUSHAD_SUCCESS, which
	/// matches the literal 1 that the other bool-returning fetch checks use.
	/// </summary>
	public const int FLAG_PURCHASE_SUCCESS = 1;
	public const int FLAG_FETCH_PUSHAD_SUCCESS = 1;
	/// <summary>
	/// Item type codes are sent as the second argument of purchase, which defaults to
	/// PARAM_PURCHASE_ITEM_TYPE_CONSUMPTIVE (1) when the caller omits it.
	/// </summary>
	public const int PARAM_PURCHASE_ITEM_TYPE_NORAML = 0;
	public const int PARAM_PURCHASE_ITEM_TYPE_CONSUMPTIVE = 1;
	public const int PARAM_PURCHASE_ITEM_TYPE_SUBSCRIPTION = 2;
	public const string SEPERATOR_TEST_FUNCTION_PARAMS = "|";
	public const string FUNCTION_NAME_FLURRY = "FLURRY";
	public const string FUNCTION_NAME_IRATE = "IRATE";
	/// <summary>
	/// twitterFollow opens this value directly with Application.OpenURL, so changing it changes the
	/// target page without touching native code.
	/// </summary>
	const string TWITTER_URL = "http://social.example/studiogames";
	/// <summary>
	/// emailTo uses these four strings as the default recipient and subject and as the fixed prefix
	/// and separator of the mailto URL it builds.
	/// </summary>
	const string FEEDBACK_EMAIL = "feedback@example.com";
	const string FEEDBACK_SUBJECT = "Feedback";
	const string FEEDBACK_CONTENT_START = "mailto:";
	const string FEEDBACK_CONTENT_CONNECTOR = "?subject=";
	/// <summary>
	/// addPushAd uses this as its default link address (2) and passes the number unchanged to the
	/// plugin.
	/// </summary>
	const int PUSH_ADS_LINK_ADDRESS_DEFAULT = 2;
	
	/// <summary>
	/// These ids are sent as the callbackindex of subscribeUnityCallBackFunctions to tell the
	/// native side which event a method name handles. Each value from 0 through 65 appears exactly
	/// once, so two events never share an id.
	/// </summary>
	public const int CALLBACK_TYPE_NOT_DEFINED = 0;
	public const int CALLBACK_TYPE_FETCH_PRICE = 1;
	public const int CALLBACK_TYPE_PURCHASE = 2;
	public const int CALLBACK_TYPE_AUDIO_START = 3;
	public const int CALLBACK_TYPE_AUDIO_FINISHED = 4;
	public const int CALLBACK_TYPE_NATIVE_TEST_FUNCTION = 5;
	public const int CALLBACK_TYPE_ADS_SHOW = 6;
	public const int CALLBACK_TYPE_ADS_HIDE = 7;
	/// <summary>
	/// PUSHADS_START is 9 and PUSHADS_CLOSED is 8, so declaration order here is not numeric order.
	/// Compare values, not positions, when adding ids.
	/// </summary>
	public const int CALLBACK_TYPE_PUSHADS_START = 9;
	public const int CALLBACK_TYPE_PUSHADS_CLOSED = 8;
	public const int CALLBACK_TYPE_REWARDADS_FINISHED = 10;
	public const int CALLBACK_TYPE_REWARDADS_INTERRUPT = 11;
	public const int CALLBACK_TYPE_PUSHADS_ClICK = 12;
	public const int CALLBACK_TYPE_APPWALL_ClICK = 13;
	public const int CALLBACK_TYPE_APPWALL_CLOSE = 14;
	public const int CALLBACK_TYPE_APPWALL_EXITAPPLICATION = 15;
	public const int CALLBACK_TYPE_PUSHADVIDEOS_START = 16;
	public const int CALLBACK_TYPE_PUSHADVIDEOS_CLOSED = 17;
	public const int CALLBACK_TYPE_PUSHADVIDEOS_ClICK = 18;
	/// <summary>
	/// The _NAME ids (19 to 22) replace the plain start and click ids (9, 12, 16, 18) in
	/// setPushADCallBackName and setPushADVideoCallBackName. The close ids 8 and 17 are shared by
	/// both registration styles.
	/// </summary>
	public const int CALLBACK_TYPE_PUSHADS_START_NAME = 19;
	public const int CALLBACK_TYPE_PUSHADS_ClICK_NAME = 20;
	public const int CALLBACK_TYPE_PUSHADVIDEOS_START_NAME = 21;
	public const int CALLBACK_TYPE_PUSHADVIDEOS_ClICK_NAME = 22;
	public const int CALLBACK_TYPE_FACEBOOK_LOGINSUCCESS = 23;
	public const int CALLBACK_TYPE_FACEBOOK_LOGINFAILED = 24;
	public const int CALLBACK_TYPE_FACEBOOK_SHARESUCCESS = 25;
	public const int CALLBACK_TYPE_FACEBOOK_SHAREFAILED = 26;
	public const int CALLBACK_TYPE_FACEBOOK_INVITESUCCESS = 27;
	public const int CALLBACK_TYPE_FACEBOOK_INVITEFAILED = 28;
	public const int CALLBACK_TYPE_LOCALVIDEOS_CLOSED = 29;
	public const int CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONSUCCESS = 30;
	public const int CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONFAILED = 31;
	public const int CALLBACK_TYPE_FACEBOOK_SUBMITSCORESUCCESS = 32;
	public const int CALLBACK_TYPE_FACEBOOK_SUBMITSCOREFAILED = 33;
	public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCORESUCCESS = 34;
	public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCOREFAILED = 35;
	public const int CALLBACK_TYPE_GS_LOGINSUCCESS = 36;
	public const int CALLBACK_TYPE_GS_LOGINFAILED = 37;
	public const int CALLBACK_TYPE_GS_SUBMITSCORESUCCESS = 38;
	public const int CALLBACK_TYPE_GS_SUBMITSCOREFAILED = 39;
	public const int CALLBACK_TYPE_GS_GETARROUNDMESCORESUCCESS = 40;
	public const int CALLBACK_TYPE_GS_GETARROUNDMESCOREFAILED = 41;
	public const int CALLBACK_TYPE_GS_CHANGENAMESUCCESS = 42;
	public const int CALLBACK_TYPE_GS_CHANGENAMEFAILED = 43;
	public const int CALLBACK_TYPE_GS_SUBMITGAMEDATASUCCESS = 44;
	public const int CALLBACK_TYPE_GS_SUBMITGAMEDATAFAILED = 45;
	public const int CALLBACK_TYPE_GS_GETGAMEDATASUCCESS = 46;
	public const int CALLBACK_TYPE_GS_GETGAMEDATAFAILED = 47;
	public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGESUCCESS = 48;
	public const int CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGEFAILED = 49;
	public const int CALLBACK_TYPE_ADS_CLICK = 50;
	public const int CALLBACK_TYPE_BACKPRESSED = 51;
	public const int CALLBACK_TYPE_NETWORKSTATECHANGED = 52;
	public const int CALLBACK_TYPE_FETCHFAILEDAD = 53;
	public const int CALLBACK_TYPE_FETCHSUCCESSAD = 54;
	public const int CALLBACK_TYPE_FIREBASEGETSCORESSUCCESS = 55;
	public const int CALLBACK_TYPE_FIREBASEGETSCORESFAILED = 56;
	public const int CALLBACK_TYPE_FIREBASEDOWNLOADFILESUCCESS = 57;
	public const int CALLBACK_TYPE_FIREBASEDOWNLOADFILEFAILED = 58;
	public const int CALLBACK_TYPE_FIREBASEGETMATADATASUCCESS = 59;
	public const int CALLBACK_TYPE_FIREBASEGETMATADATAFAILED = 60;
	public const int CALLBACK_TYPE_FIREBASEISNEEDDOWNLOADFILE = 61;
	public const int CALLBACK_TYPE_FIREBASEINFOBOXISNEEDUPDATE = 62;
	public const int CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATESUCCESS = 63;
	public const int CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATEFAILED = 64;
	public const int CALLBACK_TYPE_SELECTALBUMSUCCESS = 65;

	
	/// <summary>
	/// BANNER_POS_BOTTOM (0) equals the default value of the bannerPosition parameter of
	/// initBannerAndInterstitial.
	/// </summary>
	public const int BANNER_POS_BOTTOM = 0;
	public const int BANNER_POS_TOP = 1;
	
	/// <summary>
	/// Both handles start null and are filled on the first Android call, then reused by every later
	/// bridge call for the life of the process.
	/// </summary>
	static AndroidJavaClass androidClass;
	static AndroidJavaClass activityClass;
	//获取android java类
	private static AndroidJavaClass getAndroidJavaClass()
	{
		if(Application.platform == RuntimePlatform.Android){
			// AttachCurrentThread registers the calling thread with the JVM before any JNI use, so
			// a bridge call made from a non-main thread can still reach Java.
			AndroidJNI.AttachCurrentThread();
			// The AndroidJavaClass is created only once; later calls skip construction and return
			// the same handle.
			if(androidClass==null){
				androidClass = new AndroidJavaClass("com.ixlator.adplugin.AdPlugIn");
			}
			return androidClass;
		}
		// On any non-Android platform, including the editor, this returns null. The caller's
		// CallStatic then throws NullReferenceException, which only the try-wrapped methods catch
		// and log.
		return null;
	}
	
	/// <summary>
	/// Same caching and attach pattern as getAndroidJavaClass, but for the activity class. In this
	/// class only startNotification uses it.
	/// </summary>
	private static AndroidJavaClass getAndroidActivityJavaClass()
	{
		if(Application.platform == RuntimePlatform.Android){
			AndroidJNI.AttachCurrentThread();
			if(activityClass==null){
				activityClass = new AndroidJavaClass("com.sample.test.UnityPlayerActivity");
			}
			return activityClass;
		}
		return null;
	}
	
	//订阅SDK中native调回unity的方法
	public static void subscribeUnityCallBackFunctions(int callbackindex,string gameobjectname,string metholdname){
		try{
			// The int id is boxed in slot 0 and the two strings follow, matching the order of the
			// Java method's parameters.
			object[] parms = new object[3] {callbackindex,gameobjectname,metholdname};
			getAndroidJavaClass().CallStatic("subscribeUnityCallBackFunctions",parms);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.subscribeUnityCallBackFunctions:"+e.Message);
		}
	}

	//初始化Ad环境
	public static void initBannerAndInterstitial(int bannerPosition = 0){
		object[] parms = new object[1] {1};
		getAndroidJavaClass().CallStatic("initBannerAndInterstitial", parms);
	}
	
	/// <summary>
	/// Turns an array of native string pointers into a managed string array and sends it with its
	/// count, so the plugin receives C# strings rather than raw addresses.
	/// </summary>
	public static void initBanner(IntPtr[] adunits,int count)
	{
		object[] parms = new object[2];
		string[] args1=new string[count]; 
		// Reads only the first count pointers. A count of 0 sends an empty array, and a count
		// larger than adunits.Length throws IndexOutOfRangeException before any Java call.
		for(int i=0;i<count;i++){
			args1[i]=Marshal.PtrToStringAuto(adunits[i]);
		}
		parms[0]=args1;
        // The count is sent as a separate second argument. It always equals the length of the
        // string array built above.
        parms[1]=count;
		getAndroidJavaClass().CallStatic("initBanner", parms);
	}
	
	/// <summary>
	/// Uses the same pointer-to-string conversion as initBanner, then adds the two int flags
	/// isBottom and isAutoShow, which are passed through as given.
	/// </summary>
	public static void initBannerCustom(IntPtr[] adunits,int count,int isBottom,int isAutoShow)
	{
		object[] parms = new object[4];
		string[] args1=new string[count]; 
		for(int i=0;i<count;i++){
			args1[i]=Marshal.PtrToStringAuto(adunits[i]);
		}
		parms[0]=args1;
        parms[1]=count;
		parms[2]=isBottom;
		parms[3]=isAutoShow;
		getAndroidJavaClass().CallStatic("initBannerCustom", parms);
	}
	
	/// <summary>
	/// Builds two parallel arrays from the same count, so placement i is paired with ad unit i on
	/// the Java side. Both pointer arrays must hold at least count entries.
	/// </summary>
	public static void initIntersitialWithPlacement(IntPtr[] placements,IntPtr[] adunits,int count)
	{
		object[] parms = new object[3];
		string[] args1=new string[count]; 
		for(int i=0;i<count;i++){
			args1[i]=Marshal.PtrToStringAuto(placements[i]);
		}
		string[] args2=new string[count]; 
		for(int i=0;i<count;i++){
			args2[i]=Marshal.PtrToStringAuto(adunits[i]);
		}
		parms[0]=args1;
	    parms[1]=args2;
        parms[2]=count;
		getAndroidJavaClass().CallStatic("initIntersitialWithPlacement", parms);
	}
		
	/// <summary>
	/// Same pairing scheme as initIntersitialWithPlacement: index i of placements and index i of
	/// adunits describe one rewarded-video slot.
	/// </summary>
	public static void initRewardVideoWithPlacement(IntPtr[] placements,IntPtr[] adunits,int count)
	{
		object[] parms = new object[3];
		string[] args1=new string[count]; 
		for(int i=0;i<count;i++){
			args1[i]=Marshal.PtrToStringAuto(placements[i]);
		}
		string[] args2=new string[count]; 
		for(int i=0;i<count;i++){
			args2[i]=Marshal.PtrToStringAuto(adunits[i]);
		}
		parms[0]=args1;
	    parms[1]=args2;
        parms[2]=count;
		getAndroidJavaClass().CallStatic("initRewardVideoWithPlacement", parms);
	}
	//是否已经载入横幅广告
	public static bool ifSucFetchBanner(){
		// Only a native return of exactly 1 counts as loaded. Any other int, including 2 or -1,
		// yields false.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchBanner")==1;
	}
	//申请横幅广告
	public static void fetchBanner(){
		getAndroidJavaClass().CallStatic("fetchBanner");
	}
	//显示广告
	public static void showBanner(){
		getAndroidJavaClass().CallStatic("showBanner");
	}
	//隐藏banner
	public static void hideBanner(){
		getAndroidJavaClass().CallStatic("hideBanner");
	}
	//显示全屏广告（兼容之前的方法）
	public static void addBigAd(){
	}
	//检查全屏广告(指定广告位)
	public static int isBigAdAvailableWithPlacement(string strPlacement){
		object[] parms = new object[1] {strPlacement};
		return getAndroidJavaClass().CallStatic<int>("isBigAdAvailableWithPlacement",parms );
	}
	
	//检查全屏广告(指定广告位，调用时间广告显示间隔设置)
	public static int isBigAdAvailableWithPlacementInterval(string strPlacement,int nIntervalSec){
		object[] parms = new object[2] {strPlacement,nIntervalSec};
		return getAndroidJavaClass().CallStatic<int>("isBigAdAvailableWithPlacementInterval",parms );
	}
	
	//显示全屏广告（兼容之前的方法）
	public static void showBigAd(){
		getAndroidJavaClass().CallStatic("showBigAd");
	}
	//显示全屏广告(指定广告位)
	public static void showBigAdWithPlacement(string strPlacement){
		object[] parms = new object[1] {strPlacement};
		getAndroidJavaClass().CallStatic("showBigAdWithPlacement", parms );
	}
	//显示全屏广告(指定广告位，调用时间广告显示间隔设置)
	public static void showBigAdWithPlacementInterval(string strPlacement,int nIntervalSec){
		object[] parms = new object[2] {strPlacement,nIntervalSec};
		getAndroidJavaClass().CallStatic("showBigAdWithPlacementInterval", parms );
	}
	//隐藏全屏广告（兼容之前的方法）
	public static void hideBigAd(){
		getAndroidJavaClass().CallStatic("hideBigAd");
	}
	//移除横幅广告
	public static void removeBanner(){
		getAndroidJavaClass().CallStatic("removeBanner");
	}
	//判断全屏广告是否准备好(兼容之前的方法)
	public static bool isBigAdAvailable(){
		// The same exactly-1 rule turns the plugin's int into a bool.
		return getAndroidJavaClass().CallStatic<int>("isBigAdAvailable")==1;
	}
	
	//获取全屏广告(兼容之前的方法)
	public static void fetchBigAd(){
		getAndroidJavaClass().CallStatic("fetchBigAd");
	}
	//显示奖励广告（波音广告）	
	//预取奖励广告
	public static void fetchIncentivizedVideo(){
		getAndroidJavaClass().CallStatic("fetchIncentivizedVideo");
	}
	//是否成功下载波音奖励广告
	public static bool ifSucFetchIncentivizedVideo(){
		// Converts to bool by comparing with 1, while the placement variant below returns the raw
		// int.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchIncentivizedVideo")==1;
	}
	
	//是否成功下载奖励广告(指定广告位)
	public static int ifSucFetchIncentivizedVideoWithPlacement(string strPlacement){
		// The placement string is the only argument, and the plugin's int is returned unchanged.
		object[] parms = new object[1] {strPlacement};
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchIncentivizedVideoWithPlacement",parms );
	}
	//显示波音奖励广告
	public static void showIncentivizedVideo(){
		getAndroidJavaClass().CallStatic("showIncentivizedVideo");
	}
	//显示奖励广告(指定广告位)
	public static void showIncentivizedVideoWithPlacement(string strPlacement){
		object[] parms = new object[1] {strPlacement};
		getAndroidJavaClass().CallStatic("showIncentivizedVideoWithPlacement", parms );
	}
	//开始载入普通视频
	public static void fetchNormalVideo(){
		getAndroidJavaClass().CallStatic("fetchNormalVideo");
	}
	public static bool ifSucFetchNormalVideo(){
		// Converts to bool with the same comparison with 1 as the other fetch checks.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchNormalVideo")==1;
	}
	//显示普通视频
	public static void showNormalVideo(){
		getAndroidJavaClass().CallStatic("showNormalVideo");
	}
	
	//初始化原生广告
	public static void initNativeAds(string strAdunit,int nWidthPixel,int nHeightPixel,float fScale){
		// Width and height go through as int pixel counts and the scale as a float, in that order,
		// in a four-slot array.
		object[] parms = new object[4] {strAdunit,nWidthPixel,nHeightPixel,fScale};
		getAndroidJavaClass().CallStatic("initNativeAds", parms );
	}
	//原生广告是否可以显示
	public static int isdNativeAdsCanShow(){
		// Returns the raw int from the plugin. Callers must test it themselves, for example
		// against 1, because no bool conversion happens here.
		return getAndroidJavaClass().CallStatic<int>("isdNativeAdsCanShow");
	}
	
	//显示原生广告
	public static void showNativeAds(){
		getAndroidJavaClass().CallStatic("showNativeAds");
	}
	
	//隐藏原生广告
	public static void hideNativeAds(){
		getAndroidJavaClass().CallStatic("hideNativeAds");
	}
	
	//隐藏原生广告并重置
	public static void hideAndRefreshNativeAds(){
		getAndroidJavaClass().CallStatic("hideAndRefreshNativeAds");
	}
	
	public static void hideAndRefreshNativeAdsInterval(int nIntervalSec){
		// The interval in seconds is the single boxed argument. The no-argument
		// hideAndRefreshNativeAds above sends none.
		object[] parms = new object[1] {nIntervalSec};
		getAndroidJavaClass().CallStatic("hideAndRefreshNativeAdsInterval", parms );
	}
		

	//推荐机制设置回调
	public static void setPushADCallBack(string gameObjectName,delpushadcloseCallBack pushadclosefunc,delpushadshowCallBack showadfunc){
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED,gameObjectName,pushadclosefunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START,gameObjectName,showadfunc.Method.Name);
				
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPushADCallBack:"+e.Message);
		}
			
	}

	/// <summary>
	/// Adds a click registration (id 12) to the close (8) and start (9) pair of setPushADCallBack.
	/// Registration happens in that order, so an earlier null delegate stops the later ones.
	/// </summary>
	public static void setPushADCallBackEx(string gameObjectName,delpushadcloseCallBack pushadclosefunc,delpushadshowCallBack showadfunc,delpushadclclickCallBack clickpushadfunc)
	{
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED,gameObjectName,pushadclosefunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_ClICK,gameObjectName,clickpushadfunc.Method.Name);			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:"+e.Message);
		}
	}
	
	/// <summary>
	/// Registers close under id 8 but start and click under the _NAME ids 19 and 20, so it replaces
	/// rather than adds to the start and click handlers of setPushADCallBackEx.
	/// </summary>
	public static void setPushADCallBackName(string gameObjectName,delpushadcloseCallBack pushadclosefunc,delpushadshownameCallBack showadfunc,delpushadclclicknameCallBack clickpushadfunc)
	{
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_CLOSED,gameObjectName,pushadclosefunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_START_NAME,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADS_ClICK_NAME,gameObjectName,clickpushadfunc.Method.Name);			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:"+e.Message);
		}
	}
	
	/// <summary>
	/// Registers the push video events: close 17, start 16, click 18, in that order.
	/// </summary>
	public static void setPushADVideoCallBack(string gameObjectName,delpushadvideocloseCallBack pushadclosefunc,delpushadvideoshowCallBack showadfunc,delpushadvideoclclickCallBack clickpushadfunc)
	{
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_CLOSED,gameObjectName,pushadclosefunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_START,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_ClICK,gameObjectName,clickpushadfunc.Method.Name);			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:"+e.Message);
		}
	}
	
	/// <summary>
	/// Registers the video close under 17 and start and click under the _NAME ids 21 and 22, the
	/// video counterpart of setPushADCallBackName.
	/// </summary>
	public static void setPushADVideoCallBackName(string gameObjectName,delpushadvideocloseCallBack pushadclosefunc,delpushadvideoshownameCallBack showadfunc,delpushadvideoclclicknameCallBack clickpushadfunc)
	{
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_CLOSED,gameObjectName,pushadclosefunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_START_NAME,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PUSHADVIDEOS_ClICK_NAME,gameObjectName,clickpushadfunc.Method.Name);			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPushADCallBackEx:"+e.Message);
		}
	}

	//本地推荐视频状态回调设置
	public static void setLocalVideoCallBackName(string gameObjectName,dellocalvideocloseCallBack closefunc)
	{
		try{
			// Registers a single handler under id 29. A null closefunc is caught and logged, so
			// nothing is registered.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_LOCALVIDEOS_CLOSED,gameObjectName,closefunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setLocalVideoCallBackName:"+e.Message);
		}
	}
	//横幅广告状态回调设置
	public static void setAdShowAndHideCallBack(string gameObjectName,delshowAdCallBack showadfunc,delcloseAdCallBack closeadfunc){
		// Logs before subscribing, so the log line appears even when a delegate is null and the
		// registration then fails.
		Debug.Log("enter setAdShowAndHideCallBack"+gameObjectName 	);
		try{
			// Show is registered as id 6 and hide as id 7, in that order.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_SHOW,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_HIDE,gameObjectName,closeadfunc.Method.Name);
			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAdShowAndHideCallBack:"+e.Message);
		}
			
	}
	
	/// <summary>
	/// Same as setAdShowAndHideCallBack plus a click handler under id 50, without the entry log
	/// line.
	/// </summary>
	public static void setAdShowAndHideCallBackEx(string gameObjectName,delshowAdCallBack showadfunc,delcloseAdCallBack closeadfunc,delclickAdCallBack clickfunc){
		try{
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_SHOW,gameObjectName,showadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_HIDE,gameObjectName,closeadfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_ADS_CLICK,gameObjectName,clickfunc.Method.Name);
			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAdShowAndHideCallBackEx:"+e.Message);
		}
	}
	
	//横幅广告下载回调设置
	public static void setAdFetchCallBack(string gameObjectName,delfetchSuccessAdCallBack fetchSuccessFunc,delfetchFailedAdCallBack fetchFailedFunc){
		try{
			// The success handler is registered under id 54 before the failure handler under id
			// 53, so a null success delegate leaves both unregistered.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCHSUCCESSAD,gameObjectName,fetchSuccessFunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCHFAILEDAD,gameObjectName,fetchFailedFunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAdFetchCallBack:"+e.Message);
		}
	}
	
	//设置音频开始和结束
	public static void setAudioCallBack(string gameObjectName,delstartAudioCallBack startaudiofunc,delfinishAudioCallBack finishaudiofunc){
		try{
			// Start maps to id 3 and finish to id 4.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_AUDIO_START,gameObjectName,startaudiofunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_AUDIO_FINISHED,gameObjectName,finishaudiofunc.Method.Name);
			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAudioCallBack:"+e.Message);
		}
			
	}
	
	//设置奖励视频广告的回调函数
	public static void setIncentivizedVedioCallBack(string gameObjectName,delfinshRewardedVedioCallBack finishivfunc,delnotfinshRewardedVedioCallBack notfinishivfunc){
		try{
			// The finished handler goes under id 10 and the interrupted handler under id 11. Each
			// is keyed only by the method name on gameObjectName.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_REWARDADS_FINISHED,gameObjectName,finishivfunc.Method.Name);
			 subscribeUnityCallBackFunctions(CALLBACK_TYPE_REWARDADS_INTERRUPT,gameObjectName,notfinishivfunc.Method.Name);
			
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setIncentivizedVedioCallBack:"+e.Message);
		}
			
	}
	//设置推荐墙的回调函数
	public static void setAppWallCallBack(string gameObjectName,delAppWallClickCallBack clickfunc,delAppWallCloseCallBack closefunc){
		try{
			// Click is registered under id 13 and close under id 14.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_ClICK,gameObjectName,clickfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_CLOSE,gameObjectName,closefunc.Method.Name);			
		}
		catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAppWallCallBack:"+e.Message);
		}	
	}
	//设置推荐墙的回调函数
	public static void setAppWallExitApplicaitonCallBack(string gameObjectName,delAppWallExitApplicationCallBack exitfunc){
		try{
			// Registers only the exit handler, id 15, which is kept separate from the click and
			// close pair.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_APPWALL_EXITAPPLICATION,gameObjectName,exitfunc.Method.Name);			
		}
		catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setAppWallExitApplicationCallBack:"+e.Message);
		}	
	}
	
	//FaceBook回调
	
	public static void setFacebookLoginCallBack(string gameObjectName,delFacebookLoginSuccessCallBack loginsuccessfunc,delFacebookLoginFailedCallBack loginfailedfunc) {
		try{
			// Login success is 23 and failure is 24. Like the other setters, the success delegate
			// is read first, so a null success delegate leaves the failure delegate unregistered
			// too.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_LOGINSUCCESS,gameObjectName,loginsuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_LOGINFAILED,gameObjectName,loginfailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookLoginCallBack:"+e.Message);
		}
	}
	
	public static void setFacebookReqPublishPermissionCallBack(string gameObjectName,delFacebookReqPublishPermissionSuccessCallBack reqsuccessfunc,delFacebookReqPublishPermissionFailedCallBack reqfailedfunc) {
		try{
			// Registers publish-permission success (30) and failure (31), in that order.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONSUCCESS,gameObjectName,reqsuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_REQPUBLISHPERMISSIONFAILED,gameObjectName,reqfailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookReqPublishPermissionCallBack:"+e.Message);
		}
	}
	
	public static void setFacebookSubmitScoreCallBack(string gameObjectName,delFacebookSubmitScoreSuccessCallBack submitsuccessfunc,delFacebookSubmitScoreFailedCallBack submitfailedfunc) {
		try{
			// Registers score submit success (32) and failure (33).
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SUBMITSCORESUCCESS,gameObjectName,submitsuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SUBMITSCOREFAILED,gameObjectName,submitfailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookSubmitScoreCallBack:"+e.Message);
		}
	}
	
	public static void setFacebookGetFriendsScoreCallBack(string gameObjectName,delFacebookGetFriendsScoreSuccessCallBack successfunc,delFacebookGetFriendsScoreFailedCallBack failedfunc) {
		try{
			// Registers friends-score fetch success (34) and failure (35). These pair with
			// getFacebookFriendsScore, which itself returns nothing.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCORESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSSCOREFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookGetFriendsScoreCallBack:"+e.Message);
		}
	}

	public static void setFacebookGetFriendsImageCallBack(string gameObjectName,delFacebookGetFriendsImageSuccessCallBack successfunc,delFacebookGetFriendsImageFailedCallBack failedfunc) {
		try{
			// Registers friend-image success (48) and failure (49) for the asynchronous
			// getFacebookFriendsImage call.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_GETFRIENDSIMAGEFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookGetFriendsImageCallBack:"+e.Message);
		}
	}
	
	public static void setFacebookShareCallBack(string gameObjectName,delFacebookShareSuccessCallBack sharesuccessfunc,delFacebookShareFailedCallBack sharefailedfunc) {
		try{
			// Registers share success (25) and failure (26) for shareFacebook.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SHARESUCCESS,gameObjectName,sharesuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_SHAREFAILED,gameObjectName,sharefailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookShareCallBack:"+e.Message);
		}
	}
	
	public static void setFacebookInviteCallBack(string gameObjectName,delFacebookInviteSuccessCallBack invitesuccessfunc,delFacebookInviteFailedCallBack invitefailedfunc) {
		try{
			// Registers invite success (27) and failure (28) for inviteFacebook.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_INVITESUCCESS,gameObjectName,invitesuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FACEBOOK_INVITEFAILED,gameObjectName,invitefailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFacebookInviteCallBack:"+e.Message);
		}
	}
	
	public static void setGSLoginCallBack(string gameObjectName,delGSLoginSuccessCallBack loginsuccessfunc,delGSLoginFailedCallBack loginfailedfunc) {
		try{
			// Registers the GS login results, success 36 and failure 37, which report the outcome
			// of loginGS and loginGSWithFacebook.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_LOGINSUCCESS,gameObjectName,loginsuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_LOGINFAILED,gameObjectName,loginfailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSLoginCallBack:"+e.Message);
		}
	}
	
	public static void setGSSubmitScoreCallBack(string gameObjectName,delGSSubmitScoreSuccessCallBack submitsuccessfunc,delGSSubmitScoreFailedCallBack submitfailedfunc) {
		try{
			// Registers submitGSScore results: success 38, failure 39.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITSCORESUCCESS,gameObjectName,submitsuccessfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITSCOREFAILED,gameObjectName,submitfailedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSSubmitScoreCallBack:"+e.Message);
		}
	}
	
	public static void setGSGetArroundMeScoreCallBack(string gameObjectName,delGSGetArroundMeScoreSuccessCallBack successfunc,delGSGetArroundMeScoreFailedCallBack failedfunc) {
		try{
			// Registers getAroundMeGSScore results: success 40, failure 41.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETARROUNDMESCORESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETARROUNDMESCOREFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSGetArroundMeScoreCallBack:"+e.Message);
		}
	}
	
	public static void setGSChangeNameCallBack(string gameObjectName,delGSChangeNameSuccessCallBack successfunc,delGSChangeNameFailedCallBack failedfunc) {
		try{
			// Registers changeGSDisplayName results: success 42, failure 43.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_CHANGENAMESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_CHANGENAMEFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSChangeNameCallBack:"+e.Message);
		}
	}
	
	public static void setGSSubmitGameDataCallBack(string gameObjectName,delGSSubmitGameDataSuccessCallBack successfunc,delGSSubmitGameDataFailedCallBack failedfunc) {
		try{
			// Registers submitGSGameData results: success 44, failure 45.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITGAMEDATASUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_SUBMITGAMEDATAFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSSubmitGameDataCallBack:"+e.Message);
		}
	}
	
	public static void setGSGetGameDataCallBack(string gameObjectName,delGSGetGameDataSuccessCallBack successfunc,delGSGetGameDataFailedCallBack failedfunc) {
		try{
			// Registers getGSGameData results: success 46, failure 47.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETGAMEDATASUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_GS_GETGAMEDATAFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setGSGetGameDataCallBack:"+e.Message);
		}
	}
	
	public static void setBackPressedCallBackName(string gameObjectName,delBackPressedCallBack func){
		try{
			// Registers a single handler under id 51.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_BACKPRESSED,gameObjectName,func.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setBackPressedCallBackName:"+e.Message);
		}
	}
	
	public static void setNetworkStateChangedCallBack(string gameObjectName,delNetworkStateChangedCallBack func){
		try{
			// Registers a single handler under id 52.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_NETWORKSTATECHANGED,gameObjectName,func.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setNetworkStateChangedCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseGetScoresCallBack(string gameObjectName,delFireBaseGetScoresSuccessCallBack successfunc,delFireBaseGetScoresFailedCallBack failedfunc) {
		try{
			// Registers getFireBaseScores results: success 55, failure 56.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETSCORESSUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETSCORESFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseGetScoresCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseDownloadFileCallBack(string gameObjectName,delFireBaseDownloadFileSuccessCallBack successfunc,delFireBaseDownloadFileFailedCallBack failedfunc) {
		try{
			// Registers download results, success 57 and failure 58, for downloadFirebaseFile and
			// forceDownloadFirebaseFile.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEDOWNLOADFILESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEDOWNLOADFILEFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseDownloadFileCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseGetMetaDataCallBack(string gameObjectName,delFireBaseGetMetaDataSuccessCallBack successfunc,delFireBaseGetMetaDataFailedCallBack failedfunc) {
		try{
			// Registers getFirebaseMetaData results: success 59, failure 60.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETMATADATASUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEGETMATADATAFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseGetMetaDataCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseIsNeedDownloadFileCallBack(string gameObjectName,delFireBaseIsNeedDownloadFileCallBack func) {
		try{
			// Registers the single id 61 handler that answers isNeedDownloadFirebaseFile, which
			// returns nothing itself.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEISNEEDDOWNLOADFILE,gameObjectName,func.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseIsNeedDownloadFileCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseInfoboxGetUpdateCallBack(string gameObjectName,delFireBaseInfoboxGetUpdateSuccessCallBack successfunc,delFireBaseInfoboxGetUpdateFailedCallBack failedfunc) {
		try{
			// Registers getFireBaseInfoboxUpdate results: success 63, failure 64.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATESUCCESS,gameObjectName,successfunc.Method.Name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXGETUPDATEFAILED,gameObjectName,failedfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseInfoboxGetUpdateCallBack:"+e.Message);
		}
	}
	
	public static void setFireBaseInfoboxIsNeedUpdateCallBack(string gameObjectName,delFireBaseInfoboxIsNeedUpdateCallBack func) {
		try{
			// Registers the single id 62 handler for the infobox update check.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FIREBASEINFOBOXISNEEDUPDATE,gameObjectName,func.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setFireBaseInfoboxIsNeedUpdateCallBack:"+e.Message);
		}
	}

	public static void setSelectAlbumCallBack(string gameObjectName,delSelectAlbumSuccessCallBack successfunc) 
	{
		try{
			// Registers id 65. selectFromAlbum starts the action whose result arrives here.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_SELECTALBUMSUCCESS,gameObjectName,successfunc.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setSelectAlbumCallBack:"+e.Message);
		}
	}
	
	//Gamecenter
	//登录
	public static void authenticateLocalPlayer(){
		// Passing an empty object array is equivalent to calling with no arguments; the Java
		// method takes none.
		getAndroidJavaClass().CallStatic("authenticateLocalPlayer", new object[0]);
	}
	//提交分数
	public static void submitScoreToCatagory(int score,string chcat){
		// The score is boxed first and the category string second, matching the Java parameter
		// order.
		object[] parms = new object[2] {score, chcat};
		getAndroidJavaClass().CallStatic("submitScoreToCatagory", parms);
	}
	//显示某分类的榜
	public static void showLeaderboard(string chcat){
		// The category string selects which board the plugin shows.
		object[] parms = new object[1] { chcat};
		getAndroidJavaClass().CallStatic("showLeaderboard", parms);
	}
	//显示游戏中心
	public static void showGameCenter(){
		getAndroidJavaClass().CallStatic("showGameCenter");
	}
	public static void reportAchievement(string identifier,int percentComplete,int showCompletionBanner){
		object[] parms = new object[1] { identifier};
		getAndroidJavaClass().CallStatic("reportAchievement", parms);
	}
	public static void resetAchievements(){
	}
	public static void reportCachedAchievements(){
	}
		public static void saveCachedAchievements(){
	}
	//查看成就
	public static void showAchievements(){
		// Takes no arguments; the plugin decides what to display.
		getAndroidJavaClass().CallStatic("showAchievements");
	}
		
/*
	其他
*/
	//内购
	public static void purchase(string objid,int itemType=PARAM_PURCHASE_ITEM_TYPE_CONSUMPTIVE){
		// The product id and an item type code are sent. Without an explicit type the consumable
		// code 1 is used. Results come back through the CALLBACK_TYPE_PURCHASE registration.
		object[] parms = new object[2] { objid,itemType};
		getAndroidJavaClass().CallStatic("purchase", parms );
	}
	
	/// <summary>
	/// Converts iapcount native pointers to strings and sends them with the count. Prices are then
	/// expected through the CALLBACK_TYPE_FETCH_PRICE registration.
	/// </summary>
	public static void getAllProductsInfo(IntPtr[] iapnames,int iapcount)
	{
		object[] parms = new object[2];
		string[] args1=new string[iapcount]; 
		for(int i=0;i<iapcount;i++){
			args1[i]=Marshal.PtrToStringAuto(iapnames[i]);
		}
		parms[0]=args1;
        parms[1]=iapcount;
		getAndroidJavaClass().CallStatic("getAllProductsInfo", parms);
	}
	//内购(增加订阅内购）
	public static void getAllProductsInfoNew(IntPtr[] iapnames,int iapcount,
											 IntPtr[] subsNames,int subsCount){
		// Sends two independent lists, product ids then subscription ids, each followed by its own
		// count. Either count may be 0, which sends an empty array for that list.
		object[] parms = new object[4];
		string[] args1=new string[iapcount]; 
		for(int i=0;i<iapcount;i++){
			args1[i]=Marshal.PtrToStringAuto(iapnames[i]);
		}
		string[] args2=new string[subsCount]; 
		for(int i=0;i<subsCount;i++){
			args2[i]=Marshal.PtrToStringAuto(subsNames[i]);
		}
		parms[0]=args1;
        parms[1]=iapcount;
		parms[2]=args2;
        parms[3]=subsCount;
		getAndroidJavaClass().CallStatic("getAllProductsInfoNew", parms);
	}
	//android回复内购
	public static void restorePurchase(){
		// Takes no arguments; restored purchases are reported by the plugin, not returned here.
		getAndroidJavaClass().CallStatic("restorePurchase", new object[0]);
	}
	public static void setPurchaseSuccCallBack_IOS(string gameObjectName,delpurchaseCallBack purchasefunc,delgetProductPriceCallBack getpricefunc){
		try{
				
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPurchaseSuccCallBack:"+e.Message);
		}
	}
	
	public static void setPurchaseSuccCallBack_android(string gameObjectName,string purchasefunc_name,string getpricefunc_name){
		try{
			// Unlike the delegate-based setters, this takes the method names as plain strings:
			// purchase results go to id 2 and price results to id 1.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_PURCHASE,gameObjectName,purchasefunc_name);
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_FETCH_PRICE,gameObjectName,getpricefunc_name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setPurchaseSuccCallBack:"+e.Message);
		}
			
	}

	
/*
	评价
*/
	public static void showRateApp(string sname,string sid){
		// The name is sent first and the id second.
		object[] parms = new object[2] { sname,sid};
		getAndroidJavaClass().CallStatic("showRateApp", parms );
	}

/*
	点赞
*/
	//点赞
	public static void dianZan(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("dianZan");
	}
/*
	关注
*/
	//跳转推特
	public static void twitterFollow(){
		try{
			// Opens the URL through Unity rather than the plugin, so it runs without the Java
			// class. Failures are only logged.
			Application.OpenURL(TWITTER_URL);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.twitterFollow:"+e.Message);
		}
	}
	//email反馈
	public static void emailTo(string address = FEEDBACK_EMAIL, string subject=FEEDBACK_SUBJECT){
		// The URL is built as prefix + address + "?subject=". With the defaults it becomes the
		// mailto prefix, the default address constant, then the separator.
		string url=FEEDBACK_CONTENT_START+address+FEEDBACK_CONTENT_CONNECTOR;
		// Only the subject is URL-escaped in UTF-8; the address is inserted raw. For example, a
		// subject of "A&B" becomes "A%26B", so the ampersand is not read as a query separator.
		string body = WWW.EscapeURL(subject, System.Text.Encoding.UTF8);
		string emailAll=url+body;
		try{
			Application.OpenURL(emailAll);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.emailTo:"+e.Message);
		}
	}
	//分享应用
	public static void shareApp(string stext,string img,string sname,string sid){
		// Sends text, image, name and id in that order. shareAppAllUrl below takes the same four
		// strings but calls a different Java method.
		object[] parms = new object[4] { stext,img,sname,sid};
		getAndroidJavaClass().CallStatic("shareApp", parms );
        
	}
	//shareAppAllUrl:分享所有类型：text,image
	public static void shareAppAllUrl(string stext,string img,string sname,string sid){
		// Same argument layout as shareApp; only the Java method name differs.
		object[] parms = new object[4] { stext,img,sname,sid};
		getAndroidJavaClass().CallStatic("shareAppAllUrl", parms );
        
	}
	public static void setTestFunc2(string pTestData){
		// Forwards one string to the plugin. showIRate uses it to trigger a named function.
		object[] parms = new object[1] {pTestData};
		getAndroidJavaClass().CallStatic("setTestFunc2", parms );
	}
	
	//设置test1 native to unity的回调函数
	public static void setTestFuncCallBack(string gameObjectName,testFuncCallback pTestCallback){
		try{
			// Registers under id 0, CALLBACK_TYPE_NOT_DEFINED, which no other setter uses.
			subscribeUnityCallBackFunctions(CALLBACK_TYPE_NOT_DEFINED,gameObjectName,pTestCallback.Method.Name);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.setTestFuncCallBack:"+e.Message);
		}
	}
	
	//测试显示rate
	public static void showIRate(){
		try{
			// Calls setTestFunc2 with the FUNCTION_NAME_IRATE string. Any exception from that call
			// is caught here, because setTestFunc2 has no try of its own.
			setTestFunc2(FUNCTION_NAME_IRATE);
		}catch(Exception e){
			Debug.Log("Error when IxlatorIAPSDK.showIRate:"+e.Message);
		}
	}
	
	/*推荐应用(app wall)*/
	public static void addPushAd(string pAppName,int pLinkAddress = PUSH_ADS_LINK_ADDRESS_DEFAULT){
		// Without a link address, the default constant 2 is sent with the app name.
		object[] parms = new object[2] {pAppName,pLinkAddress};
		getAndroidJavaClass().CallStatic("addPushAd", parms );
	}
	public static bool ifSucFetchPushAd(){
		// Compares against FLAG_FETCH_PUSHAD_SUCCESS (1), so any other native value means not
		// fetched.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchPushAd")==FLAG_FETCH_PUSHAD_SUCCESS;
	}
	public static void fetchPushAd(string pAppName, int pLinkAddress){
		// Unlike addPushAd, the link address here has no default and must be passed.
		object[] parms = new object[2] {pAppName,pLinkAddress};
		getAndroidJavaClass().CallStatic("fetchPushAd", parms );
	}
	public static void showPushAd(){
		getAndroidJavaClass().CallStatic("showPushAd");
	}
	public static void showLocalPushAd(string imgPath,string packageName,int isShowInstallAnimation){
		// isShowInstallAnimation is an int flag, not a bool, passed as given.
		object[] parms = new object[3] {imgPath, packageName, isShowInstallAnimation};
		getAndroidJavaClass().CallStatic("showLocalPushAd", parms);
	}

	/*
	 * 声明不可消耗内购
	 */
	public static void declareNoneConsumableProducts(string[] itemNames){
		// A null array returns before any native call, so nothing is declared. An empty array is
		// still sent with a length of 0.
		if(itemNames==null){
			return;
		}
		// The array's own length is sent as the count, so the two always agree.
		object[] parms = new object[2] {itemNames,itemNames.Length};
		getAndroidJavaClass().CallStatic("declareNoneConsumableProducts", parms);
	}
	//朋友分享
	public static void faceBook(string sName,string sID){
		// The name is sent first and the id second.
		object[] parms = new object[2] { sName, sID};
		getAndroidJavaClass().CallStatic("faceBook", parms);
	}
	public static void instagram(string sName){
		// Sends the name as the single argument.
		object[] parms = new object[1] { sName};
		getAndroidJavaClass().CallStatic("instagram", parms);
	}
	public static void twitter(string sName){
		// Sends the name as the single argument.
		object[] parms = new object[1] { sName};
		getAndroidJavaClass().CallStatic("twitter", parms);
	}
	public static void shareAppFacebook(string stext,string img,string sname,string sid){
		// Same four-string layout as shareApp, routed to the plugin's shareAppFacebook method.
		object[] parms = new object[4] { stext,img,sname,sid};
		getAndroidJavaClass().CallStatic("shareAppFacebook", parms );
	}
	public static void shareAppTwitter(string stext,string img,string sname,string sid){
		// Same four-string layout as shareApp, routed to shareAppTwitter.
		object[] parms = new object[4] { stext,img,sname,sid};
		getAndroidJavaClass().CallStatic("shareAppTwitter", parms );
	}
	public static void shareAppInstagram(string stext,string img,string sname,string sid){
		// Same four-string layout as shareApp, routed to shareAppInstagram.
		object[] parms = new object[4] { stext,img,sname,sid};
		getAndroidJavaClass().CallStatic("shareAppInstagram", parms );
	}

	//GameAnalytics充值开始事件(内购点击购买按钮)
	public static void gameAnalyticsChargeReq(string orderid,string iapid,double amount,string currencyType,double virtualAmount,string payType){
	}
	
	//GameAnalytics充值成功提交(内购购买结果)
	public static void gameAnalyticsChargeSuccess(string sName){
		// Sends three strings: the given name and two fixed literals, so the plugin receives the
		// same second and third values on every call.
		object[] parms = new object[3] { sName,"itemtype","wherebuy"};
		getAndroidJavaClass().CallStatic("gameAnalyticsChargeSuccess", parms );
	}
	//GameAnalytics关卡开始
	public static void gameAnalyticsMissionBegin(string sName){
		object[] parms = new object[1] { sName};
		// The level name is the single argument.
		getAndroidJavaClass().CallStatic("gameAnalyticsMissionBegin", parms );
	}
	//GameAnalytics关卡完成
	public static void gameAnalyticsMissionComplete(string sName){
		object[] parms = new object[1] { sName};
		// The level name is the single argument.
		getAndroidJavaClass().CallStatic("gameAnalyticsMissionComplete", parms );
	}
	//GameAnalytics关卡失败
	public static void gameAnalyticsMissionFailed(string sName,string sCause){
		object[] parms = new object[2] { sName,sCause};
		// The level name is sent first and the failure cause second.
		getAndroidJavaClass().CallStatic("gameAnalyticsMissionFailed", parms );
	}
	//GameAnalytics统计事件
	public static void gameAnalyticsEvent(string sName){
		object[] parms = new object[1] { sName};
		// The event name is the single argument.
		getAndroidJavaClass().CallStatic("gameAnalyticsEvent", parms );
	}

	//获取GameAnalytics配置参数
	public static Int64 getGameanalyticsCfgLong(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// CallStatic<Int64> reads a Java long. The key string selects which configuration value
		// the plugin returns.
		return getAndroidJavaClass().CallStatic<Int64>("getGameanalyticsCfgLong", parms );
	}
	public static string getGameanalyticsCfgString(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// The string counterpart of getGameanalyticsCfgLong, keyed the same way.
		return getAndroidJavaClass().CallStatic<string>("getGameanalyticsCfgString", parms );
	}
	public static bool isSucFetchAppWall(){
		// Only a native 1 counts as fetched.
		return getAndroidJavaClass().CallStatic<int>("isSucFetchAppWall")==1;
	}
	//显示appwall
	public static void showAppWall(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("showAppWall");
	}
	//显示退出自动推荐appwall
	public static void showExitAppWall(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("showExitAppWall");
	}

	public static void showFacebookTestBanner(string sHashID){
		object[] parms = new object[1] { sHashID};
		// Sends the hash id string as the single argument.
		getAndroidJavaClass().CallStatic("showFacebookTestBanner", parms );
	}
	public static void openStore(){
		// Takes no arguments; openStoreApp below targets a given package instead.
		getAndroidJavaClass().CallStatic("openStore");
	}
	public static void openStoreApp(string sPackageName){
		object[] parms = new object[1] { sPackageName};
		getAndroidJavaClass().CallStatic("openStoreApp", parms );
	}

	public static bool isFacebookAlreadyLogin()
	{
		// Only a native 1 counts as logged in.
		return getAndroidJavaClass().CallStatic<int>("isFacebookAlreadyLogin")==1;
	}
	
	public static void loginFacebook()
	{
		// The login result arrives asynchronously through the ids 23 and 24 registered by
		// setFacebookLoginCallBack.
		getAndroidJavaClass().CallStatic("loginFacebook");
	}
	public static void logoutFacebook(){
		getAndroidJavaClass().CallStatic("logoutFacebook");
	}
	
	/// <summary>
	/// The URL, title and description are sent in that order. The outcome arrives through ids 25
	/// and 26.
	/// </summary>
	public static void shareFacebook(string shareUrl,string shareTitle,string shareDescription){
		object[] parms = new object[3] { shareUrl,shareTitle,shareDescription};
		getAndroidJavaClass().CallStatic("shareFacebook", parms );
	}

	public static void inviteFacebook(string appLinkUrl,string previewImgUrl){
		// The app link URL is sent first and the preview image URL second.
		object[] parms = new object[2] { appLinkUrl,previewImgUrl};
		getAndroidJavaClass().CallStatic("inviteFacebook", parms );
	}
	
	public static void requestPublishPermission(){
		// The result arrives through ids 30 and 31.
		getAndroidJavaClass().CallStatic("requestPublishPermission");
	}
	
	public static void facebookSubmitScore(int score){
		// The int score is boxed as the single argument. The result comes back through ids 32 and
		// 33.
		object[] parms = new object[1] { score};
		getAndroidJavaClass().CallStatic("facebookSubmitScore", parms );
	}
	public static void getFacebookFriendsScore(){
		// Returns nothing; scores are delivered through the id 34 and 35 handlers.
		getAndroidJavaClass().CallStatic("getFacebookFriendsScore");
	}
	
	public static void getFacebookFriendsImage(string strUserId){
		object[] parms = new object[1] { strUserId};
		// The user id string selects whose image to fetch. The result comes back through ids 48
		// and 49.
		getAndroidJavaClass().CallStatic("getFacebookFriendsImage", parms );
	}
	public static string getFacebookUserID()
	{
		// Reads the id synchronously as a string from the plugin.
		return getAndroidJavaClass().CallStatic<string>("getFacebookUserID");
	}
	
	public static string getFacebookUserName(){
		// Reads the name synchronously as a string from the plugin.
		return getAndroidJavaClass().CallStatic<string>("getFacebookUserName");
	}
	
	//AppsflyerEvent
	public static void appsFlyerEvent(string strEvent){
		object[] parms = new object[1] { strEvent};
		// The event name is forwarded unchanged as the single argument.
		getAndroidJavaClass().CallStatic("appsFlyerEvent", parms );
	}
	
	//AppsflyerLevelBegin
	public static void appsFlyerMissionBegin(string strLevel){
		object[] parms = new object[1] { strLevel};
		// The level string is the single argument; complete and failed below use the same layout.
		getAndroidJavaClass().CallStatic("appsFlyerMissionBegin", parms );
	}
	
	//AppsflyerLevelComplete
	public static void appsFlyerMissionComplete(string strLevel){
		object[] parms = new object[1] { strLevel};
		// The level string is the single argument.
		getAndroidJavaClass().CallStatic("appsFlyerMissionComplete", parms );
	}
	
	//AppsflyerLevelFailed
	public static void appsFlyerMissionFailed(string strLevel){
		object[] parms = new object[1] { strLevel};
		// Takes only the level string, with no cause argument, unlike gameAnalyticsMissionFailed.
		getAndroidJavaClass().CallStatic("appsFlyerMissionFailed", parms );
	}
	
	//tenjinEvent
	public static void tenjinEvent(string strEvent){
		object[] parms = new object[1] { strEvent};
		// The event name is the single argument.
		getAndroidJavaClass().CallStatic("tenjinEvent", parms );
	}
	
	//tenjinEventWithValue
	public static void tenjinEventWithValue(string strEvent,int nVal){
		object[] parms = new object[2] { strEvent,nVal};
		// The event name and an int value are boxed in that order.
		getAndroidJavaClass().CallStatic("tenjinEventWithValue", parms );
	}
	
	//mixPanelEvent
	public static void mixPanelEvent(string strEvent){
		object[] parms = new object[1] { strEvent};
		// The event name is the single argument.
		getAndroidJavaClass().CallStatic("mixPanelEvent", parms );
	}
	
	//mixPanelSetPeopleProperty
	public static void mixPanelSetPeopleProperty(string strName,string strValue){
		object[] parms = new object[2] { strName,strValue};
		// The property name and value, both strings, are sent in that order.
		getAndroidJavaClass().CallStatic("mixPanelSetPeopleProperty", parms );
	}
	
	//mixPanelSetPeoplePropertyDouble
	public static void mixPanelSetPeoplePropertyDouble(string strName,double dbValue){
		object[] parms = new object[2] { strName,dbValue};
		// Same layout as mixPanelSetPeopleProperty, but the value is boxed as a double for the
		// Java method's numeric parameter.
		getAndroidJavaClass().CallStatic("mixPanelSetPeoplePropertyDouble", parms );
	}

	//mixPanelRegisterSuperProperty
	public static void mixPanelRegisterSuperProperty(string strName,string strValue){
		object[] parms = new object[2] { strName,strValue};
		// The property name and value are sent in that order.
		getAndroidJavaClass().CallStatic("mixPanelRegisterSuperProperty", parms );
	}

	//mixPanelRegisterSuperPropertyOnce
	public static void mixPanelRegisterSuperPropertyOnce(string strName,string strValue){
		object[] parms = new object[2] { strName,strValue};
		// Same arguments as mixPanelRegisterSuperProperty, but calls the Java method with the Once
		// suffix.
		getAndroidJavaClass().CallStatic("mixPanelRegisterSuperPropertyOnce", parms );
	}

	//*****功能*
	//是否已经登录
	public static bool isGSAlreadyLogin()
	{
		// Only a native 1 counts as logged in.
		return getAndroidJavaClass().CallStatic<int>("isGSAlreadyLogin")==1;
	}
	
	//登录
	public static void loginGS(string strUserName)
	{
		object[] parms = new object[1] { strUserName};
		// The user name is the single argument. The result arrives through ids 36 and 37.
		getAndroidJavaClass().CallStatic("loginGS", parms );
	}

	//用Facebook登录
	public static void loginGSWithFacebook()
	{
		// Takes no arguments and shares the id 36 and 37 result handlers with loginGS.
		getAndroidJavaClass().CallStatic("loginGSWithFacebook");
	}

	//提交成绩
	public static void submitGSScore(string strScoreEvtKey,string strScoreEvtAttr,int score)
	{
		// The slots are filled by index (event key, attribute, score), which matches the Java
		// parameter order.
		object[] parms = new object[3];
		parms[0] = strScoreEvtKey;
		parms[1] =  strScoreEvtAttr;
		parms[2] =score;
		getAndroidJavaClass().CallStatic("submitGSScore", parms );
	}

	//读取成绩
	public static void getAroundMeGSScore(string strLBShortCode,string strScoreEvtAttr,int entryCount)
	{
		// The leaderboard short code, the attribute and the entry count are sent in that order.
		// Entries come back through id 40.
		object[] parms = new object[3];
		parms[0] = strLBShortCode;
		parms[1] =  strScoreEvtAttr;
		parms[2] =entryCount;
		getAndroidJavaClass().CallStatic("getAroundMeGSScore", parms );
	}

	//修改玩家名
	public static void changeGSDisplayName(string strUserName)
	{
		// The new name is the single argument. The result arrives through ids 42 and 43.
		object[] parms = new object[1] { strUserName};
		getAndroidJavaClass().CallStatic("changeGSDisplayName", parms );
	}

	//保存关卡数据
	public static void submitGSGameData(string strEventKey,string strAttributeKeyName,string strAttributeKeyValue,string strAttributeName,string strAttributeData)
	{
		// Five strings are sent in the order given: event key, key name, key value, attribute
		// name, data.
		object[] parms = new object[5] { strEventKey,strAttributeKeyName,strAttributeKeyValue,strAttributeName,strAttributeData};
		getAndroidJavaClass().CallStatic("submitGSGameData", parms );
	}

	//读取关卡数据
	public static void getGSGameData(string strEventKey,string strAttributeKeyName,string strAttributeKeyValue)
	{
		// The first three values of submitGSGameData identify the record to read. The data comes
		// back through id 46.
		object[] parms = new object[3];
		parms[0] = strEventKey;
		parms[1] =  strAttributeKeyName;
		parms[2] =strAttributeKeyValue;
		getAndroidJavaClass().CallStatic("getGSGameData", parms );
	}



	//申请app内部视频
	public static void initLocalVideo(string strPath,int nWidth,int nHeight){
		// The path and the int width and height are sent in that order.
		object[] parms = new object[3] { strPath,nWidth,nHeight};
		getAndroidJavaClass().CallStatic("initLocalVideo", parms );
	}

	//是否预取到app内部视频
	public static int  ifSucFetchLocalVideo(){		
		// Returns the raw int; no bool conversion is done.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchLocalVideo");
	}

	//显示app内部视频
	public static void  showLocalVideo(){
		getAndroidJavaClass().CallStatic("showLocalVideo");
	}
	
	//申请合并的App推广app内部视频
	public static void initCrossPromotionLocalVideo(string packageName,string strPath,int nWidth,int nHeight){
		// Like initLocalVideo, but with a package name placed before the path.
		object[] parms = new object[4] { packageName,strPath,nWidth,nHeight};
		getAndroidJavaClass().CallStatic("initCrossPromotionLocalVideo", parms );
	}

	//是否预取到合并的App推广app内部视频
	public static int  ifSucCrossPromotionLocalVideo(){		
		// Returns the raw native int.
		return getAndroidJavaClass().CallStatic<int>("ifSucCrossPromotionLocalVideo");
	}
	
	//显示合并的App推广app内部视频
	public static void  showCrossPromotionLocalVideo(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("showCrossPromotionLocalVideo");
	}	
	
	//主动获取原生Banner
	public static int  ifSucFetchNativeBanner(){		
		// Returns the raw native int.
		return getAndroidJavaClass().CallStatic<int>("ifSucFetchNativeBanner");
	}
	
	//显示原生Banner
	public static void  showNativeBanner(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("showNativeBanner");
	}
	
	//隐藏原生Banner
	public static void  hideNativeBanner(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("hideNativeBanner");
	}
	
	//获取签名的md5(只在Android适用)
	public static string getSignatureMd5(){
		// Returns the string the plugin computes.
		return getAndroidJavaClass().CallStatic<string>("getSignatureMd5");
	}
	
	//判断是否支持麦克风
	public static int  isHaveMicrophone(){
		// Returns the raw int; callers compare it themselves.
		return getAndroidJavaClass().CallStatic<int>("isHaveMicrophone");
	}
	//请求麦克风权限
	public static void  requestMicrophone(){
		// Takes no arguments; the outcome is not returned here.
		getAndroidJavaClass().CallStatic("requestMicrophone");
	}
	//请求外部存储权限
	public static void  requestExternalStorage(){
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("requestExternalStorage");
	}
	//请求相机权限
	public static void  requestCamera(){
		// Takes no arguments; isPermissionCameraGranted below can be polled afterwards.
		getAndroidJavaClass().CallStatic("requestCamera");
	}
	public static int isPermissionCameraGranted()
	{
		// Returns the raw int, not a bool.
		return getAndroidJavaClass().CallStatic<int>("isPermissionCameraGranted");
	}
	//请求相册权限
	public static void  requestAlbum(){

		// Takes no arguments; isPermissionAlbumGranted below reports the state.
		getAndroidJavaClass().CallStatic("requestAlbum");
	}
	public static int isPermissionAlbumGranted()
	{
		// Returns the raw int, not a bool.
		return getAndroidJavaClass().CallStatic<int>("isPermissionAlbumGranted");

	}
	//请求权限
	public static void requestPermission(string strPermission)
	{
		object[] parms = new object[1] { strPermission};
		// The permission string is passed unchanged to the plugin.
		getAndroidJavaClass().CallStatic("requestPermission",parms );
	}
	//权限是否获取通过
	public static int isPermissionGranted(string strPermission)
	{
			object[] parms = new object[1] { strPermission};
			// Takes the same permission string as requestPermission and returns the raw int.
			return getAndroidJavaClass().CallStatic<int>("isPermissionGranted",parms );
	}
	//检查是否启用提示
	public static int isNotificationEnabled()
	{
		// Returns the raw int.
		return getAndroidJavaClass().CallStatic<int>("isNotificationEnabled");
	}
	//设置
	public static void goToSet()
	{
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("goToSet");
	}
	//获取广告高度
	public static int getBannerHeightPx()
	{
		// The height comes back as an int pixel count from the plugin.
		return getAndroidJavaClass().CallStatic<int>("getBannerHeightPx");
	}
	//OnelineCrossPromotion
	public static void oneLink(string name)
	{
		object[] parms = new object[1] { name};
		// The name is the single argument.
		getAndroidJavaClass().CallStatic("oneLink",parms );
	}
	//是否联网
	public static int isNetworkConnected()
	{
		// Returns the raw int; the id 52 callback reports later changes.
		return getAndroidJavaClass().CallStatic<int>("isNetworkConnected");
	}
	//获取Mixpanel配置参数
	public static string getMixpanelCfgString(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// The key is the single argument, and the string value is returned.
		return getAndroidJavaClass().CallStatic<string>("getMixpanelCfgString",parms );
	}
	public static Int64 getMixpanelCfgLong(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// The same key scheme as getMixpanelCfgString, read as a Java long.
		return getAndroidJavaClass().CallStatic<Int64>("getMixpanelCfgLong",parms );
	}
	//获取Firebase配置参数
	public static string getFrieBaseCfgString(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// The key is the single argument, and the string value is returned.
		return getAndroidJavaClass().CallStatic<string>("getFrieBaseCfgString",parms );
	}
	public static Int64 getFrieBaseCfgLong(string strKey)
	{
		object[] parms = new object[1] { strKey};
		// The same key scheme as getFrieBaseCfgString, read as a Java long.
		return getAndroidJavaClass().CallStatic<Int64>("getFrieBaseCfgLong",parms );
	}

	//使用FireBase DB测试
	public static string getFirebaseRankID()
	{
		// Returns the string read synchronously from the plugin.
		return getAndroidJavaClass().CallStatic<string>("getFirebaseRankID");
	}
	public static string getFireBaseDBData(string strUrl)
	{
		object[] parms = new object[1] { strUrl};
		// The URL is the single argument, and the string result is returned directly rather than
		// through a callback.
		return getAndroidJavaClass().CallStatic<string>("getFireBaseDBData",parms );
	}
	public static void submitFireBaseScore(string strGame, Int32 nScore)
	{
		object[] parms = new object[2] { strGame,nScore};
		// The game name and an Int32 score are sent in that order.
		getAndroidJavaClass().CallStatic("submitFireBaseScore",parms );	
	}
	public static void getFireBaseScores(string strGame)
	{
		object[] parms = new object[1] { strGame};
		// Returns nothing; scores arrive through ids 55 and 56.
		getAndroidJavaClass().CallStatic("getFireBaseScores",parms );	
	}
	public static void getFireBaseInfoboxVersion(string strGame)
	{
		object[] parms = new object[1] { strGame};
		// The game name is the single argument.
		getAndroidJavaClass().CallStatic("getFireBaseInfoboxVersion",parms );	
	}
	public static void getFireBaseInfoboxUpdate(string strGame,string strLanguage)
	{
		object[] parms = new object[2] { strGame,strLanguage};
		// The game name and the language string are sent in that order. The result arrives through
		// ids 63 and 64.
		getAndroidJavaClass().CallStatic("getFireBaseInfoboxUpdate",parms );	
	}
	public static void uploadFirebaseFile(string strGameName,string strFilePath,string strMetaDataKeys){
		// The game name, file path and metadata keys are sent in that order.
		// forceUploadFirebaseFile below takes the same three values.
		object[] parms = new object[3] { strGameName, strFilePath, strMetaDataKeys};
		getAndroidJavaClass().CallStatic("uploadFirebaseFile",parms );
	}
	public static void forceUploadFirebaseFile(string strGameName,string strFilePath,string strMetaDataKeys){
		// Same arguments as uploadFirebaseFile, routed to the Java method with the force prefix.
		object[] parms = new object[3] { strGameName, strFilePath, strMetaDataKeys};
		getAndroidJavaClass().CallStatic("forceUploadFirebaseFile",parms );
	}
	public static void downloadFirebaseFile(string strGameName,string strFileName, string strFileTmp){
		// The game name, remote file name and temporary path are sent in that order. The result
		// comes through ids 57 and 58.
		object[] parms = new object[3] { strGameName, strFileName, strFileTmp};
		getAndroidJavaClass().CallStatic("downloadFirebaseFile",parms );
	}
	public static void forceDownloadFirebaseFile(string strGameName,string strFileName, string strFileTmp){
		// Same arguments as downloadFirebaseFile, routed to the force variant.
		object[] parms = new object[3] { strGameName, strFileName, strFileTmp};
		getAndroidJavaClass().CallStatic("forceDownloadFirebaseFile",parms );
	}
	public static void getFirebaseMetaData(string strGameName,string strFileName, string strMetaDataKeys){
		// The game name, file name and metadata keys are sent. The result arrives through ids 59
		// and 60.
		object[] parms = new object[3] { strGameName, strFileName, strMetaDataKeys};
		getAndroidJavaClass().CallStatic("getFirebaseMetaData",parms );		 
	}
	// 取消下载 0-无下载任务取消 非0-取消下载中的任务
	public static int cancelDownloadFirebaseFile()	{
		return getAndroidJavaClass().CallStatic<int>("cancelDownloadFirebaseFile");		
	}

	//IsNeedDownloadFirebaseFile
	public static void isNeedDownloadFirebaseFile(string strGameName, string strFileName)	{
		// The answer is not returned; it arrives through the id 61 handler.
		object[] parms = new object[2] { strGameName,strFileName};
		getAndroidJavaClass().CallStatic("isNeedDownloadFirebaseFile",parms );				
	}
	
	//获取本地语言
	public static string  getLocalLanguage(){
		// Returns the string from the plugin.
		return getAndroidJavaClass().CallStatic<string>("getLocalLanguage");
	}
	//获取本地语言
	public static string  getAllLocalLanguage(){
		// Returns a single string from the plugin.
		return getAndroidJavaClass().CallStatic<string>("getAllLocalLanguage");
	}
	
	//获取网络时间
	public static Int64  getNetUTCTimeSec(){
		// The value is read as a Java long.
		return getAndroidJavaClass().CallStatic<Int64>("getNetUTCTimeSec");
	}
	public static Int64  getSubscriptionExpireDateSec(){
		return 0;
	}

	//获取Version
	public static int  getVersion(){
		// Returns the raw int.
		return getAndroidJavaClass().CallStatic<int>("getVersion");
	}
	
	//获取Infobox Version
	public static int  getInfoboxVersion(){
		// Returns the raw int.
		return getAndroidJavaClass().CallStatic<int>("getInfoboxVersion");
	}
	
	//获取应用是否已安装
	public static int ifInstallSoftware(string packageName)
	{
		object[] parms = new object[1] { packageName};
		// The package name is the single argument, and the raw int is returned.
		return getAndroidJavaClass().CallStatic<int>("ifInstallSoftware",parms );	
	}
	
	//OpenUrl
	public static void openUrl(string strUrl)
	{
		object[] parms = new object[1] { strUrl};
		// Goes through the plugin, unlike twitterFollow and emailTo, which use
		// Application.OpenURL.
		getAndroidJavaClass().CallStatic("openUrl",parms );
	}
	
	//请求ImpressionUrl
	public static void requestImpressionUrl(string strUrl)
	{
		object[] parms = new object[1] { strUrl};
		// The URL is the single argument.
		getAndroidJavaClass().CallStatic("requestImpressionUrl",parms );
	}
	
	//GetInternalPath
	public static string GetInternalPath()
	{
		// Returns the string from the plugin.
		return getAndroidJavaClass().CallStatic<string>("GetInternalPath");
	}
	
	
	//设置推送-Android推送通知
	public static void startNotification(int notificationID,int day,int hour,int minute,string strTitle,string strContent) {
		// The only call that goes to the activity class rather than the plugin class. The id, day,
		// hour and minute ints are sent before the title and content strings.
		object[] parms = new object[6] { notificationID, day, hour, minute,strTitle,strContent};
		getAndroidActivityJavaClass().CallStatic("startNotification",parms );
	}
	
	public static void cancelAllNotifications()
	{
		
	}
	//保存图片到图库
	public static void saveImageToPhotoAlbum(string path){
				// The path is the single argument.
				object[] parms = new object[1] { path};
				getAndroidJavaClass().CallStatic("saveImageToPhotoAlbum",parms );
	}
	
	//震动
	public static void vibrate(Int64 milSec, int count)
	{
		// Only the duration, boxed as a long, is placed in the argument array.
		object[] parms = new object[1] { milSec};
		getAndroidJavaClass().CallStatic("vibrate",parms );
	}

	//复制到剪切板
	public static void copyToClipboard(string strText)	{
		// The text is the single argument.
		object[] parms = new object[1] { strText};
		getAndroidJavaClass().CallStatic("copyToClipboard",parms );
	}

	//选择相册
	public static void selectFromAlbum(){
		// The selection result is delivered through the id 65 handler registered by
		// setSelectAlbumCallBack.
		getAndroidJavaClass().CallStatic("selectFromAlbum");
	}
	public static void firebaseEvent(string sName){
		// The event name is the single argument.
		object[] parms = new object[1] { sName};
		getAndroidJavaClass().CallStatic("firebaseEvent", parms );
	}
	public static void firebaseSetUserProperty(string strName,string strValue){
		// The property name and value are sent in that order.
		object[] parms = new object[2] { strName,strValue};
		getAndroidJavaClass().CallStatic("firebaseSetUserProperty", parms );
	}
	//进行中的订阅是否为试用
	public static int getIsSubscriptionTrial()
	{
		return 0;
	}

	//是否是刘海屏手机
	public static int  isIphoneX(){
		// Returns the raw int from the plugin.
		return  getAndroidJavaClass().CallStatic<int>("isIphoneX");
	}

	//设置是否使用LoadingView
	public static void setIsUseLoadingView(bool isUse){
				// The bool is boxed as is, so the Java method must take a boolean parameter.
				object[] parms = new object[1] { isUse};
				getAndroidJavaClass().CallStatic("setIsUseLoadingView",parms );
	}

	//设置Loading界面的文字
	public static void setLoadingViewText(string sText){
				// The text is the single argument.
				object[] parms = new object[1] { sText};
				getAndroidJavaClass().CallStatic("setLoadingViewText",parms );
	}


	public static void initStartInterstitialAdmob(string admobappid,string admobadunitid)
	{
		// The two id strings are sent in the order given.
		object[] parms = new object[2] { admobappid,admobadunitid};
		getAndroidJavaClass().CallStatic("initStartInterstitialAdmob", parms );
	}
	
	public static int isStartInterstitialAdmobCanShow()
	{
		return (0);
	}
	
	public static void showStartInterstitialAdmob()
	{
		// Takes no arguments.
		getAndroidJavaClass().CallStatic("showStartInterstitialAdmob");
	}

}
}
