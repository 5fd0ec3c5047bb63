/*
 * Runs the in-app shop UI. It opens a coin or gem pack panel with prices from
 * StoreManagerScript.GooglePrice, then opens a confirmation prompt for the chosen pack. From there
 * it either starts a store purchase through GoogleIAB or trades gems for coins locally in
 * PlayerPrefs. Update polls static flags set elsewhere to show the congratulation or already-owned
 * prompt, and it drives swipe switching between the two panels. The confirmation buy buttons are
 * wired at runtime by rewriting UIButtonMessage.functionName, so pack object names and method
 * names must stay in step. All displayed text is picked from the PlayerPrefs "language_select"
 * value.
 */
using UnityEngine;
using System.Collections;

public class inAppScript : MonoBehaviour {
	public UILabel money_label;
	public UILabel gem_label;
	/// <summary>
	/// Main shop panel. Its children Panel/CoinInApp and Panel/GemsInApp are toggled so only one
	/// pack list shows at a time.
	/// </summary>
	public GameObject In_appPrompt;
	/// <summary>
	/// Per-pack confirmation prompt. Update copies its Panel/Coin icon and amount into the
	/// congratulation prompt, so these must hold the pack being bought when the purchase completes.
	/// </summary>
	public GameObject In_appConfirmationPrompt;
	public GameObject item_ownedPrompt;
	public GameObject In_congrate_prompt;
	/// <summary>
	/// This sprite and the next are swapped onto ad_colony_btn, depending on whether the coin or
	/// the gem panel was opened last.
	/// </summary>
	public Sprite watch_earncoin;
	public Sprite watch_eargems;
	public GameObject ad_colony_btn;
	/// <summary>
	/// Prefabs spawned once per completed purchase by increase_counting: the gem prefab when
	/// StoreManagerScript.isGemsBought is set, otherwise the coin prefab.
	/// </summary>
	public GameObject coin_anim_p, gem_anim_p;
	/// <summary>
	/// Swipe latch that lets one finger drag switch panels at most once. TouchPhase.Began clears
	/// it; a panel switch or TouchPhase.Ended sets it.
	/// </summary>
	private bool gettouch = false;
	/// <summary>
	/// Hides every prompt and the next/back buttons, so nothing shows until an entry method opens
	/// the shop.
	/// </summary>
	void Start () {
		In_appPrompt.SetActive (false);
		In_appConfirmationPrompt.SetActive (false);
		item_ownedPrompt.SetActive (false);
		In_congrate_prompt.SetActive (false);
		In_appPrompt.transform.FindChild("Panel/nextBtn").gameObject.SetActive (false);
		In_appPrompt.transform.FindChild("Panel/backBtn").gameObject.SetActive (false);
		lang_set_inapp();
	}
	void Update(){
		// One-shot flag set outside this class. It is cleared first so only this frame reacts to a
		// single completed purchase.
		if(StoreManagerScript.isOnceUpdateValue){
			StoreManagerScript.isOnceUpdateValue = false;
			// Started by name, so the counting animation runs alongside the prompt that opens
			// below.
			StartCoroutine("increase_counting");
			In_congrate_prompt.SetActive(true);
			// The congratulation prompt shows whatever pack the confirmation prompt last
			// displayed. The copy must happen before that prompt is hidden and later reused.
			In_congrate_prompt.transform.FindChild("Panel/Coin/icon").GetComponent<UI2DSprite>().sprite2D = In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").GetComponent<UI2DSprite>().sprite2D;
			In_congrate_prompt.transform.FindChild("Panel/Coin/coin_amount").GetComponent<UILabel>().text = In_appConfirmationPrompt.transform.FindChild("Panel/Coin/coin_amount").GetComponent<UILabel>().text;

			// Closed directly, without the exit animation that close_prompt_anim plays.
			In_appConfirmationPrompt.SetActive(false);
		}
		// Consumed the same way as the purchase flag. Labels are re-localized first so the
		// already-owned text matches the current language.
		if(Prime31.GoogleIABEventListener.isTransactionAlreadyDone){
			Prime31.GoogleIABEventListener.isTransactionAlreadyDone = false;
			lang_set_inapp();
			item_ownedPrompt.SetActive(true);
		}
		// Swipes are read only while the shop panel is in front. With the confirmation or owned
		// dialog open, a drag cannot change the pack list behind it.
		if(In_appPrompt.activeSelf && !In_appConfirmationPrompt.activeSelf && !item_ownedPrompt.activeSelf){
			new_swipe_page();
		}
		
	}
	/// <summary>
	/// Waits 0.7 s, spawns one purchase animation, then counts both labels up from their shown
	/// values to the stored totals, one step per frame. The labels must hold plain integers,
	/// because int.Parse throws on anything else.
	/// </summary>
	IEnumerator increase_counting(){
		yield return new WaitForSeconds(0.7f);
		GameObject coin_anim = null;
		// The flag is cleared here, so the next purchase falls back to the coin animation unless
		// it is set again.
		if(StoreManagerScript.isGemsBought){
			StoreManagerScript.isGemsBought = false;
			coin_anim = Instantiate(gem_anim_p) as GameObject;
			coin_anim.name = "gem_animation";
			coin_anim.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
		}
		else
			coin_anim = Instantiate(coin_anim_p) as GameObject;

		SoundHandler.isshopping_cart_sound = true;

		// Steps by 1 and stops one short of the total: label 10 and total 15 shows 10 through 14
		// over five frames, and the exact 15 is written after the loops. A label already at or
		// above the total skips the loop.
		for(int i = int.Parse(gem_label.text);i < PlayerPrefs.GetInt("Total_gem");i++){
			// A zero-second wait still yields, giving one step per frame.
			yield return new WaitForSeconds(0f);
			gem_label.text = i.ToString();
		}
		// Steps by 1000 while more than 10000 remain, then by 100. Example: from 0 to 12050 the
		// label reads 1000, 2000, 3000, then 3100 and upward until 12100. The loop then exits in
		// the same frame and the value is overwritten with 12050 below.
		for(int i = int.Parse(money_label.text);i < PlayerPrefs.GetInt("Total_money");){
			yield return new WaitForSeconds(0f);
			if(PlayerPrefs.GetInt("Total_money") - i>10000)
				i +=1000;
			else
				i +=100;

			money_label.text = i.ToString();
		}
		// Writes the exact stored totals, replacing any overshoot or shortfall left by the stepped
		// loops.
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
		money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
	}
	/// <summary>
	/// Opens the coin pack list. In the resort_store scene it titles the panel with a
	/// not-enough-coins message, hides the upgrade and no_enough_coins panels, and disables the
	/// counter colliders, which cross_btn turns back on. Elsewhere the title is the shop name.
	/// </summary>
	public void moneyBuy_fn_call(){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_earncoin;
		if(Application.loadedLevelName == "resort_store"){
			string txt = "You don't have enough coins";
			// Any language value not listed keeps the English text set just above.
			switch(PlayerPrefs.GetString("language_select")){
			case "english":
				txt = "You don't have enough coins";
				break;
			case "france":
				txt = "Vous n'avez pas assez de pièces";
				break;
			case "russian":
				txt = "У вас недостаточно монет";
				break;
			case "korean":
				txt = "동전이 충분하지 않습니다.";
				break;
			// The key is spelled "japenese" here and in every switch in this class. It must match
			// the stored value exactly.
			case "japenese":
				txt = "あなたは十分な硬貨を持っていない";
				break;
			case "spanish":
				txt = "No tienes suficientes monedas";
				break;
			case "portuguese":
				txt = "Você não tem moedas suficientes";
				break;
			case "german":
				txt = "Sie haben nicht genug Münzen";
				break;
			case "italian":
				txt = "Non si dispone di abbastanza monete";
				break;
				
			}
			In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
			// GameObject.Find needs an active object named exactly "UI Root", and FindChild needs
			// these children beneath it.
			GameObject.Find ("UI Root").transform.FindChild("upgrade_panel").gameObject.SetActive(false);
			GameObject.Find ("UI Root").transform.FindChild("no_enough_coins").gameObject.SetActive(false);
			
			GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_collider_false();
		}
		else{
			string txt = "Shop";
			switch(PlayerPrefs.GetString("language_select")){
			case "english":
				txt = "Shop";
				break;
			case "france":
				txt = "boutique";
				break;
			case "russian":
				txt = "магазин";
				break;
			case "korean":
				txt = "가게";
				break;
			case "japenese":
				txt = "ショップ";
				break;
			case "spanish":
				txt = "tienda";
				break;
			case "portuguese":
				txt = "loja";
				break;
			case "german":
				txt = "Geschäft";
				break;
			case "italian":
				txt = "negozio";
				break;
				
			}
			In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
		}
		In_appPrompt.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/CoinInApp").gameObject.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/GemsInApp").gameObject.SetActive(false);
		// Only the coin panels hide nextBtn; the gem panels hide backBtn instead.
		In_appPrompt.transform.FindChild("Panel/nextBtn").gameObject.SetActive (false);

		//update prices
		for(int i=0;i<6;i++){
			In_appPrompt.transform.FindChild("Panel/CoinInApp/Coin"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i+6];
		}
	}
	/// <summary>
	/// Swipe-driven twin of moneyBuy_fn_call. It hides the same resort_store panels, but the title
	/// is always the localized shop name, never the not-enough-coins message.
	/// </summary>
	void moneyBuy_fun(){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_earncoin;
		if(Application.loadedLevelName == "resort_store"){
			GameObject.Find ("UI Root").transform.FindChild("upgrade_panel").gameObject.SetActive(false);
			GameObject.Find ("UI Root").transform.FindChild("no_enough_coins").gameObject.SetActive(false);
			
			GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_collider_false();
		}
		string txt = "Shop";
		switch(PlayerPrefs.GetString("language_select")){
		case "english":
			txt = "Shop";
			break;
		case "france":
			txt = "boutique";
			break;
		case "russian":
			txt = "магазин";
			break;
		case "korean":
			txt = "가게";
			break;
		case "japenese":
			txt = "ショップ";
			break;
		case "spanish":
			txt = "tienda";
			break;
		case "portuguese":
			txt = "loja";
			break;
		case "german":
			txt = "Geschäft";
			break;
		case "italian":
			txt = "negozio";
			break;
			
		}
		In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
		In_appPrompt.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/CoinInApp").gameObject.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/GemsInApp").gameObject.SetActive(false);
		In_appPrompt.transform.FindChild("Panel/nextBtn").gameObject.SetActive (false);
		//update prices
		for(int i=0;i<6;i++){
			In_appPrompt.transform.FindChild("Panel/CoinInApp/Coin"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i+6];
		}
	
	}
	/// <summary>
	/// Opens the gem pack list. In resort_store it hides Finish_now and no_enough_gems, disables
	/// the counter colliders, and titles the panel with a not-enough-gems message.
	/// </summary>
	public void gemsBuy_fun_call(){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_eargems;
		if(Application.loadedLevelName == "resort_store"){
			GameObject.Find ("UI Root").transform.FindChild("Finish_now").gameObject.SetActive(false);
			GameObject.Find ("UI Root").transform.FindChild("no_enough_gems").gameObject.SetActive(false);
			
			GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_collider_false();
			string txt = "You don't have enough gems";
			switch(PlayerPrefs.GetString("language_select")){
			case "english":
				txt = "You don't have enough gems";
				break;
			case "france":
				txt = "Vous n'avez pas assez de gemmes";
				break;
			case "russian":
				txt = "У вас недостаточно драгоценных камней";
				break;
			case "korean":
				txt = "보석이 충분하지 않습니다.";
				break;
			case "japenese":
				txt = "あなたは十分な宝石を持っていない";
				break;
			case "spanish":
				txt = "No tienes suficientes gemas";
				break;
			case "portuguese":
				txt = "Você não tem jóias suficientes";
				break;
			case "german":
				txt = "Sie haben nicht genug Edelsteine";
				break;
			case "italian":
				txt = "Non si dispone di abbastanza gemme";
				break;
				
			}
			In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
		}
		else{
			string txt = "Shop";
			switch(PlayerPrefs.GetString("language_select")){
			case "english":
				txt = "Shop";
				break;
			case "france":
				txt = "boutique";
				break;
			case "russian":
				txt = "магазин";
				break;
			case "korean":
				txt = "가게";
				break;
			case "japenese":
				txt = "ショップ";
				break;
			case "spanish":
				txt = "tienda";
				break;
			case "portuguese":
				txt = "loja";
				break;
			case "german":
				txt = "Geschäft";
				break;
			case "italian":
				txt = "negozio";
				break;
				
			}
			In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
		}
		In_appPrompt.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/CoinInApp").gameObject.SetActive(false);
		In_appPrompt.transform.FindChild("Panel/GemsInApp").gameObject.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/backBtn").gameObject.SetActive (false);

		//update prices
		for(int i=0;i<6;i++){
			// Gem packs Gems1 to Gems6 take the first six GooglePrice entries.
			In_appPrompt.transform.FindChild("Panel/GemsInApp/Gems"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i];
		}
	}
	/// <summary>
	/// Gem-panel twin used by swipes and by confirmationPromptFalse after a failed gem-to-coin
	/// trade. The title is always the shop name.
	/// </summary>
	void gemsBuy_fun(){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_eargems;
		if(Application.loadedLevelName == "resort_store"){
			GameObject.Find ("UI Root").transform.FindChild("Finish_now").gameObject.SetActive(false);
			GameObject.Find ("UI Root").transform.FindChild("no_enough_gems").gameObject.SetActive(false);
		
			GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_collider_false();
		}
		string txt = "Shop";
		switch(PlayerPrefs.GetString("language_select")){
		case "english":
			txt = "Shop";
			break;
		case "france":
			txt = "boutique";
			break;
		case "russian":
			txt = "магазин";
			break;
		case "korean":
			txt = "가게";
			break;
		case "japenese":
			txt = "ショップ";
			break;
		case "spanish":
			txt = "tienda";
			break;
		case "portuguese":
			txt = "loja";
			break;
		case "german":
			txt = "Geschäft";
			break;
		case "italian":
			txt = "negozio";
			break;
			
		}
		In_appPrompt.transform.FindChild("Panel/text").GetComponent<UILabel>().text = txt;
		In_appPrompt.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/CoinInApp").gameObject.SetActive(false);
		In_appPrompt.transform.FindChild("Panel/GemsInApp").gameObject.SetActive(true);
		In_appPrompt.transform.FindChild("Panel/backBtn").gameObject.SetActive (false);
	
		//update prices
		for(int i=0;i<6;i++){
			In_appPrompt.transform.FindChild("Panel/GemsInApp/Gems"+(i+1)+"/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i];
		}
	}
	/// <summary>
	/// Closes the shop with its exit animation. In resort_store it restores the counter colliders
	/// and counter animation that the entry methods turned off.
	/// </summary>
	void cross_btn(){
		StartCoroutine(close_prompt_anim(In_appPrompt));
		if(Application.loadedLevelName == "resort_store"){
		GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_collider_true();
		GameObject.Find ("UI Root").GetComponent<upgrade_resort_ui>().set_counter_anim_up_true();
		}
	}
	/// <summary>
	/// Animates both the confirmation and the already-owned prompts closed, whichever of them is
	/// open.
	/// </summary>
	void cross_btnCon(){
		StartCoroutine(close_prompt_anim(In_appConfirmationPrompt));
		StartCoroutine(close_prompt_anim(item_ownedPrompt));
	}
	/// <summary>
	/// Sets the "exit" bool on the child Panel's Animator, flags the close sound, and deactivates
	/// the object after 0.5 s. The wait should cover the exit clip's length, or the panel vanishes
	/// mid-animation.
	/// </summary>
	IEnumerator close_prompt_anim(GameObject go){
		go.transform.FindChild("Panel").GetComponent<Animator>().SetBool("exit",true);
		SoundHandler.isclose_prompt = true;
		yield return new WaitForSeconds(0.5f);
		go.SetActive(false);

	}
	/// <summary>
	/// g is a pack's buy button. The price label comes from g's "amount" child, and the gem count
	/// and icon come from siblings under g's parent. Only the real-money buy_btn is shown, not
	/// buy_btn_coin.
	/// </summary>
	void open_confirmationPromptGems(GameObject g){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		string txt = "Buy Gems";
		switch(PlayerPrefs.GetString("language_select")){
		case "english":
			txt = "Buy Gems";
			break;
		case "france":
			txt = "Acheter gemmes";
			break;
		case "russian":
			txt = "купить драгоценные камни";
			break;
		case "korean":
			txt = "보석을 사다";
			break;
		case "japenese":
			txt = "宝石を買う";
			break;
		case "spanish":
			txt = "Comprar gemas";
			break;
		case "portuguese":
			txt = "Comprar jóias";
			break;
		case "german":
			txt = "Edelsteine kaufen";
			break;
		case "italian":
			txt = "acquistare gemme";
			break;
			
		}
		// Overwrites the "Panel/shop" title that lang_set_inapp just set.
		In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = txt;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").gameObject.SetActive(true);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").gameObject.SetActive(false);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn/amount").gameObject.GetComponent<UILabel>().text = g.transform.FindChild("amount").gameObject.GetComponent<UILabel>().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel>().text = g.transform.parent.transform.FindChild("gems_amount").gameObject.GetComponent<UILabel>().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().sprite2D = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().sprite2D;
		// Icon size is copied too, so packs with differently sized art keep their proportions in
		// the prompt.
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().width = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().width;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().height = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().height;
		// A parent named "Gems3" becomes "3" and wires the button to gems_pack3. A parent name
		// that does not reduce to 1 through 6 yields a function name with no matching method here.
		string str = g.transform.parent.name;
		str = str.Replace("Gems",string.Empty);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").GetComponent<UIButtonMessage>().functionName = "gems_pack"+str;
		In_appConfirmationPrompt.SetActive(true);

	}
	/// <summary>
	/// Coin counterpart of open_confirmationPromptGems. Here g sits under a CoinN pack, and the
	/// buy_btn_coin button is shown in place of buy_btn.
	/// </summary>
	void open_confirmationPromptCoins(GameObject g){
		lang_set_inapp();
		SoundHandler.isopen_prompt = true;
		string txt = "Buy Coins";
		switch(PlayerPrefs.GetString("language_select")){
		case "english":
			txt = "Buy Coins";
			break;
		case "france":
			txt = "Acheter des pièces";
			break;
		case "russian":
			txt = "купите монеты";
			break;
		case "korean":
			txt = "동전을 사다.";
			break;
		case "japenese":
			txt = "コインを購入する";
			break;
		case "spanish":
			txt = "comprar monedas";
			break;
		case "portuguese":
			txt = "comprar moedas";
			break;
		case "german":
			txt = "kaufe Münzen";
			break;
		case "italian":
			txt = "comprare monete";
			break;
			
		}
		In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = txt;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn").gameObject.SetActive(false);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").gameObject.SetActive(true);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin/amount").gameObject.GetComponent<UILabel>().text = g.transform.FindChild("amount").gameObject.GetComponent<UILabel>().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel>().text = g.transform.parent.transform.FindChild("coin_amount").gameObject.GetComponent<UILabel>().text;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().sprite2D = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().sprite2D;
	
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().width = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().width;
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().height = g.transform.parent.transform.FindChild("icon").gameObject.GetComponent<UI2DSprite>().height;
		In_appConfirmationPrompt.SetActive(true);
		// Replace strips every "Coin" in the name, so "Coin4" becomes "4" and the button calls
		// coin_pack4 when pressed.
		string str = g.transform.parent.name;
		str = str.Replace("Coin",string.Empty);
		In_appConfirmationPrompt.transform.FindChild("Panel/Coin/buy_btn_coin").GetComponent<UIButtonMessage>().functionName = "coin_pack"+str;
	}
	/// <summary>
	/// Trades gems for coins without the store: g's parent "coin_amount" is the coins gained, and
	/// g's "amount" is the gem price. Both labels must parse as integers, or Convert.ToInt32
	/// throws. Example: 50 gems buying 1500 coins for 30 leaves 20 gems and adds 1500 coins. With
	/// only 20 gems the warning shows instead. The capital P keeps this name apart from coin_pack1
	/// to coin_pack6.
	/// </summary>
	void coin_Pack(GameObject g){
		lang_set_inapp();
	
		int cost	= System.Convert.ToInt32(g.transform.parent.transform.FindChild("coin_amount").GetComponent<UILabel>().text);
		int gem_cost = System.Convert.ToInt32(g.transform.FindChild("amount").GetComponent<UILabel>().text);
		// Equal balance is enough: 30 gems can pay a 30-gem price, leaving 0.
		if(PlayerPrefs.GetInt("Total_gem")>=gem_cost){
			PlayerPrefs.SetInt("Total_money", PlayerPrefs.GetInt("Total_money") + cost);
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem") - gem_cost);
			gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
			money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
		}
		else{
			In_appConfirmationPrompt.transform.FindChild("Panel/notGemsLbl").gameObject.SetActive(true);
			// Started by name, so the warning stays up for its 0.5 s before the gem panel replaces
			// it.
			StartCoroutine("confirmationPromptFalse");
		}
	}
	/// <summary>
	/// Hides the not-enough-gems label and the confirmation, then opens the gem pack list so the
	/// player can buy more gems.
	/// </summary>
	IEnumerator confirmationPromptFalse(){
		yield return new WaitForSeconds(0.5f);
		In_appConfirmationPrompt.transform.FindChild("Panel/notGemsLbl").gameObject.SetActive(false);
		In_appConfirmationPrompt.SetActive(false);
		gemsBuy_fun();
	}
	/// <summary>
	/// Reached through the functionName set in open_confirmationPromptGems. Consumption of all SKUs
	/// is requested first, then the purchase starts with the fixed payload string.
	/// </summary>
	void gems_pack1(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack1","payload that gets stored and returned");
	}
	void gems_pack2(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack2","payload that gets stored and returned");
	}
	void gems_pack3(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack3","payload that gets stored and returned");
	}
	void gems_pack4(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack4","payload that gets stored and returned");
	}
	void gems_pack5(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack5","payload that gets stored and returned");
	}
	void gems_pack6(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.pack6","payload that gets stored and returned");
	}
	
	
	
	/// <summary>
	/// Asks the billing plugin to consume all twelve SKUs, the six gem packs and then the six coin
	/// packs. Owned consumables become purchasable again; without this, a repeat buy can come back
	/// as already owned. The call returns without waiting, and the purchase begins right after it.
	/// </summary>
	void ConsumeMultipleProducts(){				
		string[] skus = {"crazygames.games.crm.pack1", "crazygames.games.crm.pack2", "crazygames.games.crm.pack3", "crazygames.games.crm.pack4", "crazygames.games.crm.pack5","crazygames.games.crm.pack6"
			,"crazygames.games.crm.1500coins", "crazygames.games.crm.4000coins", "crazygames.games.crm.12000coins", "crazygames.games.crm.28000coins", "crazygames.games.crm.50000coins", "crazygames.games.crm.120000coins"};
		Prime31.GoogleIAB.consumeProducts(skus);
	}
	/// <summary>
	/// Coin packs follow the same consume-then-purchase pattern, chosen by coin_packN from the
	/// button's functionName.
	/// </summary>
	void coin_pack1(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.1500coins","payload that gets stored and returned");
	}
	void coin_pack2(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.4000coins","payload that gets stored and returned");
	}
	void coin_pack3(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.12000coins","payload that gets stored and returned");
	}
	void coin_pack4(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.28000coins","payload that gets stored and returned");
	}
	void coin_pack5(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.50000coins","payload that gets stored and returned");
	}
	void coin_pack6(){
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.crm.120000coins","payload that gets stored and returned");
	}

	/// <summary>
	/// Switches between pack lists on a horizontal drag inside the region right of 44 % of the
	/// width and between 44 % and 90 % of the height from the top. On a 1080x1920 screen that is x
	/// &gt; 475.2 and 844.8 &lt; y &lt; 1728.
	/// </summary>
	void new_swipe_page(){
		if(In_appPrompt.activeSelf){
			float pos_x = Input.mousePosition.x;
			// Flips y so 0 is the top edge, matching the height fractions below.
			float pos_y = Screen.height - Input.mousePosition.y;

			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) {
					gettouch = false;
				}
			}
			
			if (Input.touchCount > 0) {
				// Only drag frames are checked. A drag of more than 5 pixels left opens coins, and
				// more than 5 pixels right opens gems.
				if (Input.GetTouch(0).phase == TouchPhase.Moved && !gettouch) {
					Vector2 delta = Input.GetTouch(0).deltaPosition;
					
					if( (pos_x > Screen.width*0.44f && pos_x < Screen.width && pos_y > Screen.height*0.44f && pos_y < Screen.height*0.9) && (delta.x < -5f) && !gettouch){
						// Setting the latch here also stops the following gem check from firing in
						// the same frame.
						gettouch = true;
						moneyBuy_fun();
					}
					
					if( (pos_x > Screen.width*0.44f && pos_x < Screen.width && pos_y > Screen.height*0.44f && pos_y < Screen.height*0.9) && (delta.x > 5f) && !gettouch){
						gettouch = true;
						gemsBuy_fun();
					}
				}
			}
			
			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Ended) {
					// After a lift, moves are ignored until the next touch begins.
					gettouch = true;
				}
			}
		}
	}

	/// <summary>
	/// Sets the confirmation question, titles, and already-owned text for the stored language. An
	/// unlisted language leaves the labels unchanged. The open_confirmation methods overwrite
	/// "Panel/shop" again after calling this.
	/// </summary>
	void lang_set_inapp(){
		switch(PlayerPrefs.GetString("language_select")){
		
		case "english":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Do you want to buy?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "Shop";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "Shop";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Item Already Owned!";
			
			break;
		case "france":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Voulez-vous acheter?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "boutique";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "boutique";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Item Déjà Owned!";
			
			break;
		case "russian":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Вы хотите купить?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "магазин";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "магазин";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Пункт уже принадлежит!";
			
			break;
		case "korean":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "당신은 구매 하시겠습니까?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "가게";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "가게";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "항목이 이미 소유!";
			
			break;
		case "japenese":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "購入したいのですか？";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "ショップ";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "ショップ";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "アイテムすでに所有！";
			
			break;
		case "spanish":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "¿Quieres comprar?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "tienda";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "tienda";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Elemento ya poseía!";
			
			break;
		case "portuguese":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Você quer comprar?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "loja";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "loja";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "O item já Owned!";
			
			break;
		case "german":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Wollen Sie kaufen?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "Geschäft";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "Geschäft";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Artikel ist bereits im Besitz!";
			break;
		case "italian":
			In_appConfirmationPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Vuoi comprare?";
			In_appConfirmationPrompt.transform.FindChild("Panel/shop").GetComponent<UILabel>().text = "negozio";
			item_ownedPrompt.transform.FindChild("Panel/Label2").GetComponent<UILabel>().text = "negozio";
			item_ownedPrompt.transform.FindChild("Panel/Label").GetComponent<UILabel>().text = "Elemento già di proprietà!";
			break;
		}
	}
	/// <summary>
	/// Hides the congratulation prompt at once, without an exit animation.
	/// </summary>
	void close_inAppcongrates(){
		In_congrate_prompt.SetActive(false);
	}
}
