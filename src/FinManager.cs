/*
 * Runs the ending sequence once bossCompleto is destroyed. The camera loops the temblorfin
 * animation, earth particles appear five seconds later and white particles 23 seconds after that.
 * Two seconds later Terrain5 is destroyed and Videofinal is shown, 30 seconds in total, and Once
 * keeps Update from restarting the chain.
 */
using UnityEngine;

[System.Serializable]
public class FinManager : MonoBehaviour {

	
	
	public GameObject cam1;
	public GameObject bossCompleto;
	public GameObject Particulastierra;
	public GameObject Particulasblancas;
	public GameObject Videofinal;
	public GameObject Terrain5;
	public bool Once;

	public FinManager (){Once=true;}

	public virtual void  Update (){
	if(bossCompleto==null && Once==true){
	cam1.animation.wrapMode=WrapMode.Loop;
	cam1.animation.CrossFade("temblorfin");
	Invoke("CamaraSalta",5);
	Once=false;
	}		
	
	}
	
	public virtual void  CamaraSalta ( ){
	Particulastierra.SetActiveRecursively(true);
	Invoke("Ultimo",23);
	}	
	
	public virtual void  Ultimo ( ){
	Particulasblancas.SetActiveRecursively(true);
	Invoke("videofinal",2);
	}


	public virtual void  videofinal ( ){
	Destroy(Terrain5.gameObject); 
	Videofinal.SetActiveRecursively(true);
	}
}
