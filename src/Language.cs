/*
 * Holds a numeric language code from 1 to 7 and writes hard-coded strings for that language into a
 * fixed set of UI Text fields. Awake loads the code from PlayerPrefs or, when no usable value is
 * stored, picks it from the device's system language; Start then applies the matching strings
 * once. The Next and Previous handlers step the code by one, reapply the strings and store the new
 * code under the same PlayerPrefs key. Update enables or disables the two pairs of navigation
 * buttons every frame, based on where the code sits in the range. A static Instance exposes the
 * component to other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Code-to-language mapping used by every method below: 1 English, 2 Chinese, 3 French, 4
/// Portuguese, 5 German, 6 Russian, 7 Thai.
/// </summary>
public class Language : MonoBehaviour {

	/// <summary>
	/// Update sets both pairs to the same enabled state in each branch, so after each frame the
	/// first pair mirrors this pair.
	/// </summary>
	public Button nextbtn;
	public Button previousbtn;
	public Button firstnextbtn;
	public Button firstpreviousbtn;

	/// <summary>
	/// Header only draws a label above the following fields in the Inspector and has no effect at
	/// runtime.
	/// </summary>
	[Header("MENU TEXT")]
	public Text firstLoadingText;

	/// <summary>
	/// Each of these Text fields is written by the language methods, so each must be assigned in
	/// the Inspector; an unassigned one throws when its line runs and stops the rest of that
	/// method.
	/// </summary>
	public Text touchToStartText;
	public Text sELECTLEVELText;
	public Text donjonText;
	public Text castleWallsText;
	public Text greenPastureText;
	public Text rockyEndsText;
	public Text cHARACTERSELECTIONText;
	public Text weaponText;
	public Text selectText;
	public Text jumpText;
	public Text shopText;
	public Text shopWatchVideo;
	public Text proceedText;
	public Text THEESCAPEText;
	public Text AGAMEBYWELDETECText;
	public Text settingsText;
	public Text soundFxText;
	public Text musicText;
	public Text soundFxOnText;
	public Text soundFxOffText;
	public Text musicOnText;
	public Text musicOffText;
	public Text languageTitleText;
	public Text languageText;
	public Text exitText;
	public Text exitBodyText;
	public Text exitYes;
	public Text exitNo;
	public Text rateBody;
	public Text rateNow;
	public Text rateLater;
	public Text realLoadingText;
	public Text networkSorryText;
	public Text networkBodyText;
	public Text TERMSOFSERVICEText;
	public Text playbtn;

	/// <summary>
	/// Like the menu texts above, these four are rewritten by all seven language methods.
	/// </summary>
	public Text firstLanguageText;
	public Text firstLanguageBodyText;
	public Text firstLanguageTypeText;
	public Text firstLanguageProceedText;

	/// <summary>
	/// The initializer is replaced in Awake before any other method reads the value; Update, Start,
	/// the step handlers and the two Select methods all branch on it.
	/// </summary>
	private int currentLanguage = 1;

	/// <summary>
	/// Assigned in Awake, so if more than one Language component exists, the one that wakes last is
	/// the one other scripts reach.
	/// </summary>
	public static Language Instance { get; private set;}


	private void Awake () {
		Instance = this;

		// PlayerPrefs.GetInt returns 0 when the key is absent, so a first launch falls into the
		// auto-detect branch below.
		currentLanguage = PlayerPrefs.GetInt("UserLanguage");

		// Zero or a negative value means there is no stored choice to use; any positive stored
		// value is kept unchanged.
		if(currentLanguage <= 0)
		{
			//auto detect
			if(Application.systemLanguage == SystemLanguage.English)
			{
				currentLanguage = 1;
			}else
			if(Application.systemLanguage == SystemLanguage.Chinese)
			{
				currentLanguage = 2;
			}else
			if(Application.systemLanguage == SystemLanguage.French)
			{
				currentLanguage = 3;
			}else
			if(Application.systemLanguage == SystemLanguage.Portuguese)
			{
				currentLanguage = 4;
			}else
			if(Application.systemLanguage == SystemLanguage.German)
			{
				currentLanguage = 5;
			}else
			if(Application.systemLanguage == SystemLanguage.Russian)
			{
				currentLanguage = 6;
			}else
			if(Application.systemLanguage == SystemLanguage.Thai)
			{
				currentLanguage = 7;
			}else{
				// Any other system language, such as Spanish or Japanese, falls back to English
				// (1).
				currentLanguage = 1;
			}
		}

		// The detected code is held only in memory here; it reaches PlayerPrefs when Savework or
		// one of the step handlers runs.
		print("lang = " + currentLanguage);
	}

	/// <summary>
	/// Because availability is recomputed from currentLanguage every frame, the buttons follow
	/// changes made by Nextbtn and Previoubtn without those handlers touching the buttons
	/// themselves.
	/// </summary>
	private void Update()
	{
		// At code 1 or below, only the next buttons can be clicked, because the previous buttons
		// have their Button component disabled.
		if(currentLanguage <= 1)
		{
			firstpreviousbtn.enabled = false;
			firstnextbtn.enabled = true;
			previousbtn.enabled = false;
			nextbtn.enabled = true;
		}
		// Codes 2 to 6 allow both directions; for example, code 4 enables all four buttons.
		if(currentLanguage > 1 && currentLanguage < 7)
		{
			firstpreviousbtn.enabled = true;
			firstnextbtn.enabled = true;
			nextbtn.enabled = true;
			previousbtn.enabled = true;
		}
		
		// At 7 or above, the next buttons are disabled and only stepping back stays available.
		if(currentLanguage >= 7)
		{
			firstpreviousbtn.enabled = true;
			firstnextbtn.enabled = false;
			previousbtn.enabled =true;
			nextbtn.enabled = false;
		}
	}

	/// <summary>
	/// Unity runs Start after Awake, so currentLanguage already holds the stored or detected code;
	/// this writes that language's strings into the UI once.
	/// </summary>
	private void Start ()
	{
		// Values of 1 or below are normalised to 1 in memory and shown as English; for example, a
		// stored 0 displays English text.
		if(currentLanguage <= 1) {
			currentLanguage = 1;
			English ();
		}
		else if (currentLanguage == 2) {
			Chinese ();
		}  
		else if (currentLanguage == 3) {
			French ();
		}  
		else if (currentLanguage == 4) {
			Portugal ();
		}  
		else if (currentLanguage == 5) {
			Germany ();
		}  
		else if (currentLanguage == 6) {
			Russian ();
		}  
		else if (currentLanguage == 7) {
			currentLanguage = 7;
			Thailand ();
		}  
	}

	/// <summary>
	/// Persists the current code, first raising anything at or below 1 to 1 so the stored value is
	/// positive. The next Awake then keeps it instead of re-detecting; for example, an
	/// auto-detected German (5) is saved as 5 and reused on the next launch.
	/// </summary>
	public void Savework()
	{
		if(currentLanguage <= 1)
		{
			currentLanguage = 1;
		}
		PlayerPrefs.SetInt("UserLanguage",currentLanguage);
	}

	/// <summary>
	/// Steps forward one language, applies its strings and then stores the code. For example, 3
	/// (French) becomes 4, Portugal() runs, and 4 is saved.
	/// </summary>
	public void Nextbtn()
	{
		currentLanguage = currentLanguage + 1;

		print("next = " + currentLanguage);

		if(currentLanguage <= 1) {
			currentLanguage = 1;

			English ();
		}
		else if (currentLanguage == 2) {
			Chinese ();
		}  
		else if (currentLanguage == 3) {
			French ();
		}  
		else if (currentLanguage == 4) {
			Portugal ();
		}  
		else if (currentLanguage == 5) {
			Germany ();
		}  
		else if (currentLanguage == 6) {
			Russian ();
		}  
		else if (currentLanguage == 7) {
			currentLanguage = 7;
			Thailand ();
		}  

		// Saving on every step means the next Awake restores this language without falling back to
		// system-language detection.
		PlayerPrefs.SetInt("UserLanguage",currentLanguage);
	}

	/// <summary>
	/// Steps back one language. Unlike Nextbtn, this stores the new code before applying the
	/// strings; for example, 2 becomes 1, 1 is saved, then English() runs.
	/// </summary>
	public void Previoubtn()
	{
		currentLanguage = currentLanguage - 1;

		PlayerPrefs.SetInt("UserLanguage",currentLanguage);


		// Matches the exact codes 1 to 7 and applies the corresponding language method.
		if(currentLanguage == 1) {
			English ();
		}
		else if (currentLanguage == 2) {
			Chinese ();
		}  
		else if (currentLanguage == 3) {
			French ();
		}  
		else if (currentLanguage == 4) {
			Portugal ();
		}  
		else if (currentLanguage == 5) {
			Germany ();
		}  
		else if (currentLanguage == 6) {
			Russian ();
		}  
		else if (currentLanguage == 7) {
			Thailand ();
		} 

		print("prev = " + currentLanguage);



	}


	/// <summary>
	/// Writes the English string into each localized Text field. The other language methods write
	/// these same fields with their own strings, so a new Text field needs a line here and in each
	/// sibling method.
	/// </summary>
	void English () 
	{
		playbtn.text = "Escape";
		firstLanguageText.text = "LANGUAGE";
		firstLanguageBodyText.text = "CHOOSE A LANGUAGE";
		firstLanguageTypeText.text = "ENGLISH";
		firstLanguageProceedText.text = "PROCEED";

		firstLoadingText.text = "LOADING...";
		touchToStartText.text = "TOUCh TO START";
		sELECTLEVELText.text = "SELECT LEVEL";
		donjonText.text = "DONJON";
		castleWallsText.text = "CASTLE WALLS";
		greenPastureText.text = "GREEN PASTURE";
		rockyEndsText.text = "ROCKY ENDS";
		cHARACTERSELECTIONText.text = "CHARACTER SELECTION";
		weaponText.text = "WEAPON";
		// selectText is later swapped by SelectFunction and SelectedFunction, which hold their own
		// per-language strings separate from the one set here.
		selectText.text = "SELECT";
		jumpText.text = "JUMP";
		shopText.text = "SHOP";
		shopWatchVideo.text = "WATCH A VIDEO";
		proceedText.text = "PROCEED";
		THEESCAPEText.text = "THE ESCAPE";
		AGAMEBYWELDETECText.text = "A GAME BY BRIGHTLANE STUDIO";
		settingsText.text = "SETTINGS";
		soundFxText.text = "SOUND FX";
		musicText.text = "MUSIC";
		soundFxOnText.text = "ON";
		soundFxOffText.text = "OFF";
		musicOnText.text = "ON";
		musicOffText.text = "OFF";
		languageTitleText.text = "LANGUAGE";
		languageText.text = "ENGLISH";
		exitText.text = "EXIT GAME";
		exitBodyText.text = "ARE YOU SURE YOU WANT TO EXIT GAME?";
		exitYes.text = "YES";
		exitNo.text = "NO";
		// The double \n leaves a blank line between the two sentences inside the Text component.
		rateBody.text = "A MOMENT TO RATE THIS GAME? It WON't TAKE MORE THAN A MINUTE. \n\nThANks for your sUPPORt :) ";
		rateNow.text = "RATE IT";
		rateLater.text = "REMIND ME LATER";
		realLoadingText.text = "LOADING...";
		networkSorryText.text = "SORRY";
		// The \n breaks the message onto two lines.
		networkBodyText.text = "SOMETHING WENT WRONG\nTRY AGAIN";
		TERMSOFSERVICEText.text = "TERMS OF SERVICE";

	}

	/// <summary>
	/// Applied for code 2 by Start, Nextbtn or Previoubtn, after a stored value or a Chinese system
	/// language selects it.
	/// </summary>
	void Chinese () {
		playbtn.text = "Escape";
		firstLanguageText.text = "语言";
		firstLanguageBodyText.text = "选择一种语言";
		firstLanguageTypeText.text = "CHINESE";
		firstLanguageProceedText.text = "继续";

		firstLoadingText.text = "等候...";
		touchToStartText.text = "开始吧";
		sELECTLEVELText.text = "选择级别";
		donjonText.text = "天守阁";
		castleWallsText.text = "城墙";
		greenPastureText.text = "绿色牧场";
		rockyEndsText.text = "摇滚乐结束";
		cHARACTERSELECTIONText.text = "字符选择";
		weaponText.text = "武器";
		selectText.text = "选择";
		jumpText.text = "跳";
		shopText.text = "店";
		shopWatchVideo.text = "观看视频";
		proceedText.text = "继续";
		THEESCAPEText.text = "逃亡";
		AGAMEBYWELDETECText.text = "BRIGHTLANE STUDIO的游戏";
		settingsText.text = "设置";
		soundFxText.text = "声音";
		musicText.text = "音乐";
		soundFxOnText.text = "上";
		soundFxOffText.text = "关闭";
		musicOnText.text = "上";
		musicOffText.text = "关闭";
		languageTitleText.text = "语言";
		languageText.text = "CHINESE";
		exitText.text = "退出游戏";
		exitBodyText.text = "您确定要退出游戏吗？";
		exitYes.text = "是";
		exitNo.text = "没有";
		rateBody.text = "有权评价这个游戏吗？它不会超过一分钟. \n\n感谢您的支持 :) ";
		rateNow.text = "评分";
		rateLater.text = "稍后提醒我";
		realLoadingText.text = "等候...";
		networkSorryText.text = "抱歉";
		networkBodyText.text = "出了些问题\n再试一次";
		TERMSOFSERVICEText.text = "服务条款";
	}

	/// <summary>
	/// Applied for code 3, the value a French system language is auto-detected to.
	/// </summary>
	void French () 
	{
		playbtn.text = "Escape";
		firstLanguageText.text = "LANGUE";
		firstLanguageBodyText.text = "CHOISISSEZ UNE LANGUE";
		firstLanguageTypeText.text = "FRENCH";
		firstLanguageProceedText.text = "PROCÉDER";

		firstLoadingText.text = "CHARGEMENT...";
		touchToStartText.text = "toucher à DÉBUT";
		sELECTLEVELText.text = "SÉLECTIONNER NIVEAU";
		donjonText.text = "DONJON";
		castleWallsText.text = "MURS DE CHÂTEAU";
		greenPastureText.text = "VERT PâTISSERIES";
		rockyEndsText.text = "ROCHEUX PREND FIN";
		cHARACTERSELECTIONText.text = "SÉLECTION DE CARACTÈRES";
		weaponText.text = "ARME";
		selectText.text = "SÉLECTIONNER";
		jumpText.text = "SAUT";
		shopText.text = "BOUTIQUE";
		shopWatchVideo.text = "REGARDER UNE VIDÉO";
		proceedText.text = "PROCÉDER";
		THEESCAPEText.text = "L'ÉVASION";
		AGAMEBYWELDETECText.text = "A GAME BY BRIGHTLANE STUDIO";
		settingsText.text = "PARAMÈTRES";
		soundFxText.text = "DU SON FX";
		musicText.text = "LA MUSIQUE";
		soundFxOnText.text = "SUR";
		soundFxOffText.text = "DE";
		musicOnText.text = "SUR";
		musicOffText.text = "DE";
		languageTitleText.text = "LANGUE";
		languageText.text = "FRENCH";
		exitText.text = "QUITTER LE JEU";
		exitBodyText.text = "Êtes-vous sûr de vouloir quitter le jeu?";
		exitYes.text = "OUI";
		exitNo.text = "NON";
		rateBody.text = "PRENEZ UN MOMENT POUR DONNER CE JEU? Il ne prendra pas plus d'une minute. \n\nMerci pour votre aide :) ";
		rateNow.text = "TARIF";
		rateLater.text = "RAPPELEZ-MOI PLUS TARD";
		realLoadingText.text = "CHARGEMENT...";
		networkSorryText.text = "PARDON";
		networkBodyText.text = "Quelque chose s'est mal passé\nRÉESSAYER";
		TERMSOFSERVICEText.text = "CONDITIONS D'UTILISATION";
	}

	/// <summary>
	/// Applied for code 4, which Awake assigns for a Portuguese system language.
	/// </summary>
	void Portugal () 
	{
		playbtn.text = "Escape";
		firstLanguageText.text = "LÍNGUA";
		firstLanguageBodyText.text = "ESCOLHA UM IDIOMA";
		firstLanguageTypeText.text = "PORTUGUESE";
		firstLanguageProceedText.text = "PROSSEGUIR";

		firstLoadingText.text = "CARREGANDO...";
		touchToStartText.text = "TOUCh PARA COMEÇAR";
		sELECTLEVELText.text = "SELECIONE O NÍVEL";
		donjonText.text = "DONJON";
		castleWallsText.text = "CASTLE PAREDES";
		greenPastureText.text = "PASTAGEM VERDE";
		rockyEndsText.text = "TERMOS ROCHOSOS";
		cHARACTERSELECTIONText.text = "SELEÇÃO DE CARACTERES";
		weaponText.text = "ARMA";
		selectText.text = "SELECIONAR";
		jumpText.text = "SALTAR";
		shopText.text = "FAZER COMPRAS";
		shopWatchVideo.text = "ASSISTA UM VIDEO";
		proceedText.text = "PROSSEGUIR";
		THEESCAPEText.text = "A FUGA";
		AGAMEBYWELDETECText.text = "UM JOGO POR BRIGHTLANE STUDIO";
		settingsText.text = "CONFIGURAÇÕES";
		soundFxText.text = "SOM ";
		musicText.text = "MÚSICA";
		soundFxOnText.text = "EM";
		soundFxOffText.text = "FORA";
		musicOnText.text = "EM";
		musicOffText.text = "FORA";
		languageTitleText.text = "LÍNGUA";
		languageText.text = "PORTUGUESE";
		exitText.text = "SAIR DO JOGO";
		exitBodyText.text = "VOCÊ TEM CERTEZA QUE QUER SAIR DO JOGO??";
		exitYes.text = "SIM";
		exitNo.text = "NÃO";
		rateBody.text = "TOME UM MOMENTO PARA AVALIAR ESTE JOGO? NÃO SERÁ MAIS QUE UM MINUTO. \n\nOBRIGADO POR SEU APOIO :) ";
		rateNow.text = "TAXA DE TI";
		rateLater.text = "LEMBRE-ME MAIS TARDE";
		realLoadingText.text = "CARREGANDO...";
		networkSorryText.text = "DESCULPA";
		networkBodyText.text = "ALGO FOI ERRADO\nTENTE NOVAMENTE";
		TERMSOFSERVICEText.text = "TERMOS DE SERVIÇO";
	}
	/// <summary>
	/// Applied for code 5, which Awake assigns for a German system language.
	/// </summary>
	void Germany () 
	{
		firstLanguageText.text = "SPRACHE";
		firstLanguageBodyText.text = "WÄHLEN SIE EINE SPRACHE";
		firstLanguageTypeText.text = "German";
		firstLanguageProceedText.text = "VORGEHEN";

		firstLoadingText.text = "WIRD GELADEN...";
		touchToStartText.text = "TOUCH START";
		sELECTLEVELText.text = "STUFE AUSWÄHLEN";
		donjonText.text = "DONJON";
		castleWallsText.text = "BURGMAUERN";
		greenPastureText.text = "Grüne Wüste";
		rockyEndsText.text = "ROCKY ENDEN";
		cHARACTERSELECTIONText.text = "CHARAKTERAUSWAHL";
		weaponText.text = "WAFFE";
		selectText.text = "WÄHLEN";
		jumpText.text = "SPRINGEN";
		shopText.text = "GESCHÄFT";
		shopWatchVideo.text = "EIN VIDEO ANGUCKEN";
		proceedText.text = "VORGEHEN";
		THEESCAPEText.text = "DIE FLUCHT";
		AGAMEBYWELDETECText.text = "Ein Spiel von Brightlane Studio";
		settingsText.text = "DIE EINSTELLUNGEN";
		soundFxText.text = "KLINGEN";
		musicText.text = "MUSIK";
		soundFxOnText.text = "AUF";
		soundFxOffText.text = "AUS";
		musicOnText.text = "AUF";
		musicOffText.text = "AUS";
		languageTitleText.text = "SPRACHE";
		languageText.text = "German";
		exitText.text = "SPIEL VERLASSEN";
		exitBodyText.text = "SIND SIE SICHER, DASS SIE SPIELEN MÖCHTEN?";
		exitYes.text = "JA";
		exitNo.text = "NEIN";
		rateBody.text = "Nimm einen Moment, um dieses Spiel zu bewerten? Es dauert nicht mehr als eine Minute. \n\nDanke für deine Unterstützung :) ";
		rateNow.text = "BEWERTE ES";
		rateLater.text = "ERINNERE MICH SPÄTER";
		realLoadingText.text = "WIRD GELADEN...";
		networkSorryText.text = "ES TUT UNS LEID";
		networkBodyText.text = "ETWAS IST SCHIEF GELAUFEN\nVERSUCH ES NOCH EINMAL";
		TERMSOFSERVICEText.text = "NUTZUNGSBEDINGUNGEN";
	}
	/// <summary>
	/// Applied for code 6, which Awake assigns for a Russian system language.
	/// </summary>
	void Russian () {
		playbtn.text = "Escape";
		firstLanguageText.text = "ЯЗЫК";
		firstLanguageBodyText.text = "ВЫБЕРИТЕ ЯЗЫК";
		firstLanguageTypeText.text = "Russian";
		firstLanguageProceedText.text = "ПЕРЕЙТИ";

		firstLoadingText.text = "ЗАГРУЗКА...";
		touchToStartText.text = "ТУШ НА ПУТИ";
		sELECTLEVELText.text = "ВЫБЕРИТЕ УРОВЕНЬ";
		donjonText.text = "главная башня";
		castleWallsText.text = "СТЕНЫ ЗАМКА";
		greenPastureText.text = "ЗЕЛЕНАЯ ПАСТУРА";
		rockyEndsText.text = "СКОРОСТИ";
		cHARACTERSELECTIONText.text = "ВЫБОР ХАРАКТЕРА";
		weaponText.text = "ОРУЖИЕ";
		selectText.text = "ВЫБРАТЬ";
		jumpText.text = "ПРЫГАТЬ";
		shopText.text = "МАГАЗИН";
		shopWatchVideo.text = "СМОТРЕТЬ ВИДЕО";
		proceedText.text = "ПЕРЕЙТИ";
		THEESCAPEText.text = "ВЫХОД";
		AGAMEBYWELDETECText.text = "ИГРЫ BRIGHTLANE STUDIO";
		settingsText.text = "НАСТРОЙКИ";
		soundFxText.text = "SOUND FX";
		musicText.text = "МУЗЫКА";
		soundFxOnText.text = "НА";
		soundFxOffText.text = "OFF";
		musicOnText.text = "НА";
		musicOffText.text = "OFF";
		languageTitleText.text = "ЯЗЫК";
		languageText.text = "Russian";
		exitText.text = "ВЫХОД ИГРА";
		exitBodyText.text = "ВЫ УВЕРЕНЫ, ЧТО ВЫ ХОТИТЕ ВЫЙТИ ИГРУ?";
		exitYes.text = "ДА";
		exitNo.text = "НЕТ";
		rateBody.text = "ПРИНИМАЙТЕ МОМЕНТ, ЧТОБЫ СДЕЛАТЬ ЭТУ ИГРУ? Это НЕ БУДЕТ БОЛЕЕ МИНУТ. \n\nСпасибо за поддержку :) ";
		rateNow.text = "СТАВКА";
		rateLater.text = "НАПОМНИ МНЕ ПОЗЖЕ";
		realLoadingText.text = "ЗАГРУЗКА...";
		networkSorryText.text = "ПРОСТИ";
		networkBodyText.text = "ЧТО-ТО ПОШЛО НЕ ТАК\nПОПРОБУЙ ЕЩЕ РАЗ";
		TERMSOFSERVICEText.text = "УСЛОВИЯ ИСПОЛЬЗОВАНИЯ";
	}
	/// <summary>
	/// Applied for code 7, the highest code; at this value Update disables the next buttons.
	/// </summary>
	void Thailand () 
	{
		playbtn.text = "Escape";
		firstLanguageText.text = "ภาษา";
		firstLanguageBodyText.text = "เลือกภาษา";
		firstLanguageTypeText.text = "THAIL";
		firstLanguageProceedText.text = "ดำเนินการต่อไป";

		firstLoadingText.text = "LOADING...";
		touchToStartText.text = "แตะต้อง เริ่ม";
		sELECTLEVELText.text = "เลือกระดับ";
		donjonText.text = "ดอนจอน";
		castleWallsText.text = "ปราสาท ผนัง";
		greenPastureText.text = "สีเขียว ทุ่งเลี้ยงสัตว์";
		rockyEndsText.text = "ROCKY ENDS";
		cHARACTERSELECTIONText.text = "การเลือกอักขระ";
		weaponText.text = "อาวุธ";
		selectText.text = "เลือก";
		jumpText.text = "กระโดด";
		shopText.text = "SHOP";
		shopWatchVideo.text = "ดูวิดีโอ";
		proceedText.text = "ดำเนินการต่อไป";
		THEESCAPEText.text = "THE ESCAPE";
		AGAMEBYWELDETECText.text = "A GAME BY BRIGHTLANE STUDIO";
		settingsText.text = "การตั้งค่า";
		soundFxText.text = "เสียง FX";
		musicText.text = "เพลง";
		soundFxOnText.text = "บน";
		soundFxOffText.text = "ปิด";
		musicOnText.text = "บน";
		musicOffText.text = "ปิด";
		languageTitleText.text = "ภาษา";
		languageText.text = "Thail";
		exitText.text = "EXIT GAME";
		exitBodyText.text = "คุณแน่ใจหรือไม่ว่าต้องการออกจากเกม?";
		exitYes.text = "ใช่";
		exitNo.text = "NO";
		rateBody.text = "ใช้เวลาสักครู่เพื่อให้ได้เกมนี้? มันจะไม่ใช้เวลานานกว่าหนึ่งนาที. \n\nขอบคุณสำหรับการสนับสนุน:) ";
		rateNow.text = "ให้คะแนนมัน";
		rateLater.text = "เตือนฉันภายหลัง";
		realLoadingText.text = "LOADING...";
		networkSorryText.text = "ขอโทษ";
		networkBodyText.text = "บางอย่างผิดพลาด\nลองอีกครั้ง";
		TERMSOFSERVICEText.text = "เงื่อนไขการให้บริการ";

	}

	/// <summary>
	/// Replaces selectText with the "selected" wording for the current code, while SelectFunction
	/// restores the plain wording. Code 0 is handled like 1 and gets the English text. No other
	/// field is touched, so the rest of the UI keeps the strings from the last language method.
	/// </summary>
	public void SelectedFunction()
	{
		// Reads the code at call time, so after a step handler changes the language, the next call
		// uses the new language.
		if (this.currentLanguage == 1 ||this.currentLanguage == 0)
		{
			this.selectText.text = "SELECTED";
		}
		else if (this.currentLanguage == 2)
		{
			this.selectText.text = "活性";
		}
		else if (this.currentLanguage == 3)
		{
			this.selectText.text = "CHOISI";
		}
		else if (this.currentLanguage == 4)
		{
			this.selectText.text = "SELECIONADO";
		}
		else if (this.currentLanguage == 5)
		{
			this.selectText.text = "AUSGEWÄHLT";
		}
		else if (this.currentLanguage == 6)
		{
			this.selectText.text = "ИЗБРАННЫЕ";
		}
		else if (this.currentLanguage == 7)
		{
			this.selectText.text = "คัดสรร";
		}
	}

	/// <summary>
	/// Restores selectText to the plain select wording for the current code. For most codes this
	/// matches what the language method wrote; for example, code 3 gives the same string French()
	/// sets, so calling it after SelectedFunction returns the label to its initial text.
	/// </summary>
	public void SelectFunction()
	{
		// As in SelectedFunction, code 0 is handled like 1 and gets the English text.
		if (this.currentLanguage == 1 ||this.currentLanguage == 0)
		{
			this.selectText.text = "SELECT";
		}
		else if (this.currentLanguage == 2)
		{
			this.selectText.text = "待用";
		}
		else if (this.currentLanguage == 3)
		{
			this.selectText.text = "SÉLECTIONNER";
		}
		else if (this.currentLanguage == 4)
		{
			this.selectText.text = "SELECIONAR";
		}
		else if (this.currentLanguage == 5)
		{
			this.selectText.text = "WÄHLEN";
		}
		else if (this.currentLanguage == 6)
		{
			this.selectText.text = "ВЫБРАТЬ";
		}
		else if (this.currentLanguage == 7)
		{
			this.selectText.text = "เลือก";
		}
	}
}
