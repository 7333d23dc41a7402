/*
 * Manages one UI screen found by name under a parent object. SetupScreen must run first: it
 * creates the name-keyed caches and locates ScreenGO, which every other member reads. The Register
 * and AddButtonHandler calls look up named children and cache their components under those names.
 * The Show, Set and Get helpers then work through the names, mostly ignoring or logging unknown
 * ones rather than throwing. Clicks go through OnButtonClicked, which finds the handler by the
 * button's GameObject and plays a click sound after it runs, and Destroy strips click listeners
 * from those buttons and swaps in empty caches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using DG.Tweening;

public class ScreenControllerBase : GameComponentBase
{
	/// <summary>
	/// Name of the child object under a button that holds its label; SetButtonText(Button, string)
	/// searches for it on every call.
	/// </summary>
	private const string BUTTON_TEXT_NAME = "Text";
	protected Dictionary<string, Button> buttonDictionary;
	protected Dictionary<string, Text> textBoxDictionary;
	protected Dictionary<string, Image> imageDictionary;
	protected Dictionary<string, GameObject> gameObjectDictionary;
	/// <summary>
	/// Keyed by the button's GameObject rather than its name, so OnButtonClicked reaches a handler
	/// only when buttonDictionary also holds that button.
	/// </summary>
	private Dictionary<GameObject,UnityAction> buttonHandlers;

	public GameObject ScreenRootGO { get; private set; }

	public GameObject ScreenParentGO { get; private set; }

	public GameObject ScreenGO { get; private set; }

	public string ScreenName { get; private set; }

	/// <summary>
	/// For example, the screen name "Shop" gives "show-Shop".
	/// </summary>
	public string AnalyticsScreenEventName { get; private set; }

	public bool IsPopup { get; private set; }

	public bool IsVisible
	{
		get
		{
			// False before SetupScreen runs or once the screen object is destroyed; activeSelf
			// ignores whether parent objects are active.
			return ScreenGO != null && ScreenGO.activeSelf;
		}
	}

	/// <summary>
	/// Replaces all caches, so calling it again drops earlier registrations but leaves listeners
	/// already added to buttons in place.
	/// </summary>
	public void SetupScreen(GameObject screenParentGO, GameObject screenRootGO, string screenName, bool isPopup, bool show)
	{
		IsPopup = isPopup;
		buttonDictionary = new Dictionary<string, Button>();
		textBoxDictionary = new Dictionary<string, Text>();
		imageDictionary = new Dictionary<string, Image>();
		gameObjectDictionary = new Dictionary<string, GameObject>();
		buttonHandlers = new Dictionary<GameObject, UnityAction>();
		ScreenRootGO = screenRootGO;
		ScreenParentGO = screenParentGO;
		ScreenName = screenName;
		AnalyticsScreenEventName = "show-" + screenName;
		ScreenGO = Utils.FindGameObject(screenParentGO, screenName);
		ScreenGO.SetActive(show);
	}

	public virtual void Show(bool show)
	{
		ScreenGO.SetActive(show);
		// Popups report both showing and hiding, but play their sound only when shown.
		if (IsPopup)
		{
			Context.Me.EventManager.SendEvent(EventId.UIPopupShownOrHidden, this, show);
			if (show)
			{
				Context.Me.EventManager.SendEvent(EventId.PlaySFX, (Entity)null, "UIPopup");
			}
		}
	}

	public void AddButtonHandler(string buttonName, UnityAction buttonHandler)
	{
		var buttonGo = Utils.FindGameObject(ScreenGO, buttonName);
		// The listener captures the name, not the handler, so the handler is looked up at click
		// time; each call adds one more listener even for a name already added.
		buttonGo.GetComponent<Button>().onClick.AddListener(() =>{
			OnButtonClicked(buttonName);
		});
		// When the same button is added again, the first handler stays, and the extra listener
		// makes each click invoke that handler once per call.
		if (!buttonHandlers.ContainsKey(buttonGo))
		{
			buttonHandlers.Add(buttonGo, buttonHandler);
		}
		if (!buttonDictionary.ContainsKey(buttonName))
		{
			buttonDictionary.Add(buttonName,buttonGo.GetComponent<Button>());
		}
		else
		{
			// The duplicate is only logged; the listener above has already been attached.
			Debug.LogErrorFormat("Duplicate button found: {0}", buttonName);
		}
	}
	private void OnButtonClicked(string buttonName)
	{
		if (buttonDictionary.ContainsKey(buttonName))
		{
			var key = buttonDictionary[buttonName].gameObject;
			if (buttonHandlers.ContainsKey(key))
			{
				buttonHandlers[key].Invoke();
				// The click sound plays only when a handler was found and invoked.
				Context.Me.EventManager.SendEvent(EventId.PlaySFX, (Entity)null, "UIButtonClick");
			}
		}
	}

	public void RegisterTextBox(string textBoxName)
	{
		RegisterTextBox(textBoxName, ScreenGO);
	}

	/// <summary>
	/// The cache key is only the name, so two same-named boxes under different parents share one
	/// entry and the first registered one wins.
	/// </summary>
	public void RegisterTextBox(string textBoxName, GameObject parentGO)
	{
		var textBoxGo = Utils.FindGameObject(parentGO, textBoxName);
		if (!textBoxDictionary.ContainsKey(textBoxName))
		{
			textBoxDictionary.Add(textBoxName, textBoxGo.GetComponent<Text>());
		}
	}

	public void RegisterImage(string imageName)
	{
		RegisterImage(imageName, ScreenGO);
	}

	public void RegisterImage(string imageName, GameObject parentGO)
	{
		var imageGo = Utils.FindGameObject(parentGO, imageName);
		if (!imageDictionary.ContainsKey(imageName))
		{
			imageDictionary.Add(imageName, imageGo.GetComponent<Image>());
		}
	}

	/// <summary>
	/// Returns the freshly found object even when the name was already cached, while the cache
	/// keeps the first one.
	/// </summary>
	public GameObject RegisterGameObject(string goName)
	{
		var go = Utils.FindGameObject(ScreenGO, goName);
		if (!gameObjectDictionary.ContainsKey(goName))
		{
			gameObjectDictionary.Add(goName, go);
		}
		return go;
	}

	public void ToggleGameObject(string goName)
	{
		if(gameObjectDictionary.ContainsKey(goName))
		{
			var go = gameObjectDictionary[goName];
			// Unity's overloaded == treats destroyed objects as null, so a cached object destroyed
			// since registration is skipped without a log.
			if (go != null)
			{
				go.SetActive(!go.activeSelf);
			}
		}
		else
		{
			Debug.LogErrorFormat ("ShowGameObject: Cannot find gameobject: {0}", goName);
		}
	}
		
	public void ShowGameObject(string goName, bool show)
	{
		if(gameObjectDictionary.ContainsKey(goName))
		{
			var go = gameObjectDictionary[goName];
			if (go != null)
			{
				go.SetActive(show);
			}
		}
		else
		{
			Debug.LogErrorFormat ("ShowGameObject: Cannot find gameobject: {0}", goName);
		}
	}

	public GameObject GetGameObject(string goName)
	{
		if(gameObjectDictionary.ContainsKey(goName))
		{
			return gameObjectDictionary[goName];
		}
		Debug.LogErrorFormat ("GetGameObject: Cannot find gameobject: {0}",  goName);
		return null;
	}

	/// <summary>
	/// Returns null for an unregistered name without logging, unlike ShowTextbox, so callers must
	/// null-check before further edits.
	/// </summary>
	public Text SetText(string textBoxName, string text)
	{
		Text textBox = null;
		if(textBoxDictionary.ContainsKey(textBoxName))
		{
			textBox = textBoxDictionary[textBoxName];
			textBox.text = text;
		}
		return textBox;
	}

	public void ShowTextbox(string textBoxName, bool show)
	{
		if(textBoxDictionary.ContainsKey(textBoxName))
		{
			var textBox = textBoxDictionary[textBoxName];
			if (textBox != null)
			{
				textBox.gameObject.SetActive(show);
			}
		}
		else
		{
			Debug.LogErrorFormat ("ShowTextbox: Cannot find textbox: {0}",  textBoxName);
		}
	}

	/// <summary>
	/// These image setters silently ignore names that were never registered.
	/// </summary>
	public void SetImageFillAmount(string imageName, float amount)
	{
		if(imageDictionary.ContainsKey(imageName))
		{
			imageDictionary[imageName].fillAmount = amount;
		}
	}

	public void SetImageSprite(string imageName, Sprite sprite)
	{
		if(imageDictionary.ContainsKey(imageName))
		{
			imageDictionary[imageName].sprite = sprite;
		}
	}

	public void SetImageColor(string imageName, Color color)
	{
		if(imageDictionary.ContainsKey(imageName))
		{
			imageDictionary[imageName].color = color;
		}
	}

	public void ShowButton(string buttonName, bool show)
	{
		if(buttonDictionary.ContainsKey(buttonName))
		{
			var button = buttonDictionary[buttonName];
			if (button != null)
			{
				button.gameObject.SetActive(show);
			}
		}
		else
		{
			Debug.LogErrorFormat ("ShowButton: Cannot find button: {0}",  buttonName);
		}
	}

	/// <summary>
	/// Returns null both for unknown names and for buttons whose component has been destroyed.
	/// </summary>
	public GameObject GetButtonGO(string buttonName)
	{
		GameObject button = null;
		if (buttonDictionary.ContainsKey (buttonName)) {
			var buttonComponent = buttonDictionary [buttonName];
			if (buttonComponent != null) {
				button = buttonComponent.gameObject;
			}
		}
		return button;
	}

	public void SetButtonText(string buttonName, string strText, bool ignoreEmpty = false)
	{
		if(buttonDictionary.ContainsKey(buttonName))
		{
			// With ignoreEmpty false the label is always set, even to null or ""; with true, "" or
			// null leaves the old label.
			if (!ignoreEmpty || ignoreEmpty && !string.IsNullOrEmpty (strText)) {
				SetButtonText (buttonDictionary [buttonName], strText);
			}
		}
	}

	/// <summary>
	/// Disabling the Button component stops clicks without showing the disabled look;
	/// SetButtonInteractable keeps the component on and shows that state.
	/// </summary>
	public void SetButtonEnabled(string buttonName, bool enabled)
	{
		if (buttonDictionary.ContainsKey (buttonName)) {
			var button = buttonDictionary[buttonName];
			if (button != null) {
				button.enabled = enabled;
			}
		}
	}

	public void SetButtonInteractable(string buttonName, bool isInteractable)
	{
		if (buttonDictionary.ContainsKey (buttonName)) {
			var button = buttonDictionary[buttonName];
			if (button != null) {
				button.interactable = isInteractable;
			}
		}
	}

	public void SetButtonText(Button button, string strText)
	{
		if (button == null)
		{
			return;
		}

		// The label is left unchanged when the "Text" child or its Text component is absent.
		var textGO = Utils.FindGameObject(button.gameObject, BUTTON_TEXT_NAME);
		if (textGO != null) 
		{
			var uiText = textGO.GetComponent<UnityEngine.UI.Text>();
			if (uiText != null) {
				uiText.text = strText;
			}
		}
	}

	public void TriggerAnimation(string triggerId, UnityEngine.EventSystems.UIBehaviour element)
	{
		if (element == null) {
			return;
		}

		var animator = element.gameObject.GetComponent<Animator> ();
		if (animator != null) {
			// The element is activated first so its Animator can act on the trigger; as a side
			// effect a hidden element becomes visible.
			if (!element.gameObject.activeSelf) {
				element.gameObject.SetActive (true);
			}
			animator.SetTrigger (triggerId);
		}
	}

	public void ResetTrigger(string triggerId, UnityEngine.EventSystems.UIBehaviour element)
	{
		if (element == null) {
			return;
		}

		// ResetTrigger also activates the element, so clearing a trigger can reveal a hidden
		// element.
		var animator = element.gameObject.GetComponent<Animator> ();
		if (animator != null) {
			if (!element.gameObject.activeSelf) {
				element.gameObject.SetActive (true);
			}
			animator.ResetTrigger (triggerId);
		}
	}

	public override void Destroy()
	{
		buttonDictionary = new Dictionary<string, Button>();
		textBoxDictionary = new Dictionary<string, Text>();
		imageDictionary = new Dictionary<string, Image>();
		gameObjectDictionary = new Dictionary<string, GameObject>();
		// RemoveAllListeners also drops listeners that other code added to these buttons.
		foreach (var pair in buttonHandlers)
		{
			var button = pair.Key.GetComponent<Button>();
			button.onClick.RemoveAllListeners();
		}
		buttonHandlers = new Dictionary<GameObject, UnityAction>();
	}
}
