/*
 * Particle hits on fertilizer-tagged objects each add 0.009 to the shared inner_bar, so about 109
 * hits take an empty bar past 0.98. When that happens, Update runs a one-time hand-off that ends
 * fertilizing and brings in the brush.
 */
using UnityEngine;

public class particle_trigger : MonoBehaviour {

	public ParticleSystem ps;
	bool fertilized=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// fertilized makes this block run only once, the first time the bar passes 0.98.
		if (GameObject.Find("inner_bar").GetComponent<UnityEngine.UI.Image>().fillAmount>0.98f && fertilized==false) 
		{
			fertilized = true;

			GameManager.Instance.particle_check = true;
			iTween.RotateTo (GameObject.Find ("packet_1"), iTween.Hash ("z", 0, "easetype", iTween.EaseType.linear, "time", 1));
			GameObject.Find ("fertilizer_particle").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("fertilizer falling (1)").GetComponent<AudioSource> ().Stop ();

			for (int i = 0; i < 146; i++) 
			{
				// Each of the 146 objects, fertilizer (0) to fertilizer (145), is flattened and
				// its collider made a trigger, which lets on_trigger's brush branch receive
				// entries from them.
				iTween.ScaleTo (GameObject.Find ("fertilizer (" + i + ")"), iTween.Hash ("scale", new Vector3 (2, 1, 1), "easetype", iTween.EaseType.linear));
				GameObject.Find ("fertilizer (" + i + ")").GetComponent<BoxCollider> ().isTrigger = true;
			}
			Destroy (GameObject.Find ("packet_1").GetComponent<Drag> ());
			iTween.MoveTo (GameObject.Find ("packet_1"), iTween.Hash ("x", 6, "easetype", iTween.EaseType.linear, "time", 1));
			iTween.MoveTo (GameObject.Find ("brush_tool"), iTween.Hash ("x", 0.95f, "easetype", iTween.EaseType.linear, "time", 1, "delay", 1));
		}
	}




	void OnParticleCollision(GameObject other)
	{

		if (other.transform.tag == "fertilizer") 
		{
			iTween.ScaleTo (other, iTween.Hash ("scale", new Vector3 (2f, 1f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear));
			other.GetComponent <BoxCollider>().isTrigger=true;
			GameObject.Find ("inner_bar").GetComponent<UnityEngine.UI.Image>().fillAmount+=0.009f;
		}

	}
}
