/*
 * Swaps a start panel and a main panel: Start shows only the start panel, and each button handler
 * runs a coroutine that plays the old panel's hide animation, waits for it to finish, then
 * activates the new panel and plays its show animation.
 */
using UnityEngine;
using System.Collections;

public class ChangePanel : MonoBehaviour {

	// Панели.
	public CanvasGroup PanelStart;
	public CanvasGroup MainPanel;

	void Start()
	{
		// Активация объектов.
		PanelStart.gameObject.SetActive(true);

		// Деактивация объектов.
		MainPanel.gameObject.SetActive(false);
	}

	void Update()
	{
	
	}

	// Кнопка 'Start'.
	public void Select_Panel_PANELStart()
	{
		ChangePanels(PanelStart, MainPanel);
	}
	
	// Кнопка 'Start'.
	public void Select_Panel_MainPanel()
	{
		ChangePanels(MainPanel, PanelStart);
	}
	
	
	void ChangePanels(CanvasGroup oldPanel, CanvasGroup newPanel)
	{
		StartCoroutine(ChangingPanels(oldPanel, newPanel));
	}
	IEnumerator ChangingPanels(CanvasGroup oldPanel, CanvasGroup newPanel)
	{
		// Stops clicks from reaching the old panel while it animates out.
		oldPanel.blocksRaycasts = false;
		oldPanel.GetComponent<Animation>().Play("Hide_Panel");
		yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["Hide_Panel"].length);
		oldPanel.gameObject.SetActive(false);
		newPanel.gameObject.SetActive(true);
		newPanel.blocksRaycasts = true;
		newPanel.GetComponent<Animation>().Play("Show_Panel");
	}
}
