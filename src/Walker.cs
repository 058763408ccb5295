/*
 * Drives an animated walker that dies when its lifetime runs out or when an AttackLimb touches it.
 * It destroys itself once the Animator moves from the Dying state toward Dead. Start randomizes
 * the walk and death blend parameters. Update counts down lifeTime and watches the layer 0 states,
 * and the collision handlers set the same Die flag and shouldDie that Update acts on.
 */
using UnityEngine;

public class Walker : MonoBehaviour {
	
	public GameObject impactVFX;
	private bool shouldDie = false;
	private Animator animController;
	public float lifeTime = 5.0f;
	
	// Use this for initialization
	void Start () 
	{
		animController = GetComponent<Animator>();
		
		// The int overload of Random.Range excludes its maximum, so each parameter gets a whole
		// number from 0 to 5.
		animController.SetFloat("Walk1", Random.Range(0,6));
		animController.SetFloat("Walk2", Random.Range(0,6));
		animController.SetFloat("Death",Random.Range(0,6));
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// lifeTime keeps falling after death, but only its first crossing of zero matters, because
		// shouldDie then stays true.
		lifeTime -= Time.deltaTime;
		
		if(!shouldDie)
		{
			if(lifeTime <= 0)
			{
				shouldDie = true;
				animController.SetBool("Die", true);
			}
		}
		else
		{	
		
			AnimatorStateInfo currentState = animController.GetCurrentAnimatorStateInfo(0); // layer 0 in controller
			AnimatorStateInfo nextState = animController.GetNextAnimatorStateInfo(0); // layer 0 in controller
			
			// Die is cleared once the Animator is already heading into Dying, so the flag starts
			// that transition only once.
			if(nextState.IsName("Base Layer.Dying") && animController.GetBool("Die"))
			{
				animController.SetBool("Die",false);
			}
			// The object is removed as soon as the transition from Dying to Dead begins.
			if(currentState.IsName("Base Layer.Dying") && nextState.IsName("Base Layer.Dead"))
			{
				Destroy(transform.gameObject);
			}
		}

	}
	
	void OnCollisionEnter(Collision collision) 
	{	
		ExamineCollision(collision);
	}	
		
	/// <summary>
	/// The same check repeats on each physics step while the contact lasts, not only when it
	/// starts.
	/// </summary>
	void OnCollisionStay(Collision collision) 
	{	
		ExamineCollision(collision);
	}		
	
	void ExamineCollision(Collision collision)
	{
		foreach(ContactPoint c in collision.contacts)
		{
			AttackLimb limb = c.otherCollider.GetComponent<AttackLimb>();
			
			if(limb) // attack limb
			{
				limb.Enable(false); // turn off dmg
				
				// Draws the contact normal in red for one second; it is visible only in the Scene
				// view.
				Debug.DrawRay(c.point, c.normal, Color.red, 1);
				
				// These are the same flags a timed-out lifetime sets, so Update follows the death
				// path from the next frame on.
				animController.SetBool("Die", true);
				
				shouldDie = true;
				
				if(impactVFX)
				{
					// One effect is spawned per matching contact point, so a collision with
					// several contacts spawns several effects.
					Instantiate(impactVFX, c.point, Quaternion.identity);
				}
			}	
		}
	}
}
