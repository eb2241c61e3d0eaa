/*
 * Logs sample output from the card service's GetBuyCardCharacterIdSet at startup so its selections
 * can be read in the console. Start fetches the service once. It then runs four ten-round batches
 * that cover both flag values with counts 5 and 1. After a separator line, it alternates single
 * calls with counts 1 and 5 through the print helper. Each result is logged as one line.
 */
using System.Collections.Generic;

public class TestCardProbability : UnityEngine.MonoBehaviour {
	void Start() {
		ICardService service=ServiceFactory.SharedFactory.GetCardService();
		for(int i=0;i<10;i++) {
			IList<int> selectedCharIds=service.GetBuyCardCharacterIdSet(false,5);
			string text=string.Empty;
			for(int j=0;j<selectedCharIds.Count;j++) {
				// Each id gets a ", " prefix, so ids 3 and 7 read ", 3, 7" with a leading
				// separator.
				text+=", "+selectedCharIds[j];
			}
			UnityEngine.Debug.Log("selected char ids "+text);

		}
		for(int i=0;i<10;i++) {
			IList<int> selectedCharIds=service.GetBuyCardCharacterIdSet(true,5);
			string text=string.Empty;
			for(int j=0;j<selectedCharIds.Count;j++) {
				text+=", "+selectedCharIds[j];
			}
			UnityEngine.Debug.Log("selected char ids "+text);

		}


		for(int i=0;i<10;i++) {
			IList<int> selectedCharIds=service.GetBuyCardCharacterIdSet(false,1);
			string text=string.Empty;
			for(int j=0;j<selectedCharIds.Count;j++) {
				text+=", "+selectedCharIds[j];
			}
			UnityEngine.Debug.Log("selected char ids "+text);

		}
		for(int i=0;i<10;i++) {
			IList<int> selectedCharIds=service.GetBuyCardCharacterIdSet(true,1);
			string text=string.Empty;
			for(int j=0;j<selectedCharIds.Count;j++) {
				text+=", "+selectedCharIds[j];
			}
			UnityEngine.Debug.Log("selected char ids "+text);

		}

		UnityEngine.Debug.Log("=====================================");


		print(service.GetBuyCardCharacterIdSet(false,1));
		print(service.GetBuyCardCharacterIdSet(false,5));
		print(service.GetBuyCardCharacterIdSet(false,1));
		print(service.GetBuyCardCharacterIdSet(false,5));
		print(service.GetBuyCardCharacterIdSet(false,1));
		print(service.GetBuyCardCharacterIdSet(false,5));

	}

	void print(IList<int> ids) {
		string text=string.Empty;
		for(int j=0;j<ids.Count;j++) {
			text+=", "+ids[j];
		}
		UnityEngine.Debug.Log("selected char ids "+text);

	}

	void Update() {

	}
}
