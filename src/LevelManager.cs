using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;



public class LevelManager : MonoBehaviour
{

	public static LevelManager Instance { get; set; }

	public Niveljuego _niveljuego = new Niveljuego();
	public GameObject imagenopaga;
	public int interisticial;
	//variables y refencias a scenas
	public string[] niveles;
	public string[] niveles2;
	public string[] niveles3;
	public string[] niveles4;
	public string[] niveles5;
	public string[] niveles6;
	public string[] niveles7;
	public string[] niveles8;
	public string[] niveles9;
	public string[] niveles10;
	public string[] niveles11;
	public string[] niveles12;
	public string[] niveles13;

	public string[] color1;
	public string[] color2;
	public string[] color3;
	public string[] color4;

	public string[] vip;
	public string[] vip2;
	public string[] supervivencia;
	public string[] nivelesvip;

	public string[] pack1;
	public string[] pack2;
	public string[] pack3;

	int velocidadatauqe;

	public List<Piece> Temp1 = new List<Piece>();
	public List<Piece> Temp2 = new List<Piece>();
	public List<Piece> Temp3 = new List<Piece>();
	public List<Piece> Temp4 = new List<Piece>();
	public List<Piece> Temp5 = new List<Piece>();
	public List<Piece> Color1 = new List<Piece>();
	public List<Piece> Color2 = new List<Piece>();


	
	public datbas baselocal = new datbas();//bd local

	//prefabs juego
	public GameObject esfera;
	
	public GameObject[] poderes;

	public GameObject[] esferasdis;
	private string filepath;
	private string jsonstring;

	public bool estadojuego;//control de juego
	public bool estadosuperv;
	public bool estadocolor;
	//referencias a scenas/elementos
	public Animator losemenu;
	public Animator winmenu;
	public Animator losemenusup;

	public GameObject player;
	public GameObject slidereal;
	public GameObject buttonlanzar;
	public Text puntaje;
	public Text vida;
	public int nivelsuper;//logica nivel supervivencia
	public int indisup;
	public crearbalas balaizquierda;
	public crearbalas baladerecha;
	
	public Text normalganarpuntaje;
	public Text normaldineropuntaje;
	public Text finalsuperpuntaje;
	public Text finalsuperdinero;
	public Text nivelimagen;
	public GameObject balamons;


	bool transicion;

	public GameObject camapañafinalizada;
	public GameObject siguiente;
	public Button campaña;
	public Material[] fondos;
	public Renderer materialdelfondo;

	public AudioClip[] musicas;
	public Audis gop;
	public AudioSource monstruos;

	//idioma
	public Sprite[] ingles;
	public Sprite[] español;
	public GameObject idioma;
	public GameObject panelmenu;
	public Image[] imagenesacambiar;

	public Text nivelesactualessuper;
	public Text textonivel;
	public GameObject panelnivel;
	public GameObject panelpuntajes;

	public Sprite[] imagenintro;
	public Image tip;
	public Button lanzarpelota;

	//VOLIMEN
	public GameObject _on;
	public GameObject _off;

	public GameObject puntua1, puntua2;

	public int puntosconvideopromocional;

		
	//banners
	 public string bannerID;
  	 public string InterticialID;

	 public GameObject actualizacioningles;
	 public GameObject actualizacionespañol;


	 

	/// <summary>
	/// cod2 0 means music on, as set by musicaon, and shows the _off object. cod2 1 shows _on. Any
	/// other value leaves both objects unchanged.
	/// </summary>
	public void Musicaonoff(){
		if(Instance.baselocal.cod2==0)
		{
			_off.SetActive(true);
			_on.SetActive(false);
		}
		else if(Instance.baselocal.cod2==1)
		{
			_off.SetActive(false);
			_on.SetActive(true);
		}
		
	}

	




		
	/// <summary>
	/// Shows the survival level cap. Campaign progress is rounded up to the next multiple of 10 and
	/// clamped to 200. Each unlocked pack (desbols 18 to 20) adds 25, and cod equal to 2309 adds
	/// 75. Example: nivpasad 23 gives (22/10+1)*10 = 30. With all packs and cod 2309 that becomes
	/// 30+75+75 = 180.
	/// </summary>
	public void actualizarnivelssuper()
	{
		int superiorlimit=0;
		// Integer division truncates toward zero. So nivpasad 0 and nivpasad 1 both give _primero
		// 0 and a cap of 10.
		int _primero=(Instance.baselocal.nivpasad-1)/10;
		superiorlimit=(_primero+1)*10;
		
		superiorlimit = Mathf.Clamp(superiorlimit,0,200);

		if(Instance.baselocal.desbols[18]==1)
		{
			superiorlimit+=25;
		}
		if(Instance.baselocal.desbols[19]==1)
		{
			superiorlimit+=25;
		}
		if(Instance.baselocal.desbols[20]==1)
		{
			superiorlimit+=25;
		}
		if(Instance.baselocal.cod==2309)
		{
			superiorlimit+=75;
		}

		nivelesactualessuper.text=superiorlimit.ToString();
	}

	public void prenderintro(){
		panelnivel.SetActive(true);
		Invoke("desactivar",1.8f);
	}


	public void desactivar(){
		panelnivel.SetActive(false);
	}



	public void Ingles() {
		
		Instance.baselocal.idioma=0;
		Cambiaridioma();
		Instance.Grabar3();
	}

	public void Español(){

		Instance.baselocal.idioma=1;
		Cambiaridioma();
		Instance.Grabar3();
	}

	public void Cambiaridioma()
	{

		if(baselocal.idioma==0)//idioma igles
		{
			// Both branches loop up to ingles.Length. So imagenesacambiar and español must have at
			// least as many entries as ingles.
			for(int i=ingles.Length,cont=0;cont<i;cont++)
			{
				imagenesacambiar[cont].sprite=ingles[cont];
			}
		}
		else if(baselocal.idioma==1)//idioma español
		{
			for(int i=ingles.Length,cont=0;cont<i;cont++)
			{
				imagenesacambiar[cont].sprite=español[cont];
			}
		}
	}

	public void Monsdispa(){
		monstruos.Stop();
		monstruos.Play();
	}

	/// <summary>
	/// Picks a random background. Index 8 is kept only when cod is 2309. Indices 2 to 7 are kept
	/// only when desbols[21] to desbols[26] is 1. Anything rejected is re-rolled once into 0 or 1,
	/// which never need a check.
	/// </summary>
	public void Cambiarfondo(){

		int indicefondo=UnityEngine.Random.Range(0,fondos.Length);
		if(indicefondo==8&&Instance.baselocal.cod!=2309)
		{
			indicefondo=UnityEngine.Random.Range(0,2);
		}
		// The offset 19 maps background 2 to desbols[21] and background 7 to desbols[26].
		if(indicefondo>1&&indicefondo<8&&Instance.baselocal.desbols[19+indicefondo]!=1)
		{
			indicefondo=UnityEngine.Random.Range(0,2);
		}
		materialdelfondo.material=fondos[indicefondo];

	}

	public void musicaon()
	{
		Instance.baselocal.cod2=0;
		Grabar3();
		AudioSource fondo = gameObject.GetComponent<AudioSource>();
		fondo.Play();
	}
	public void musicaoff()
	{
		Instance.baselocal.cod2=1;
		Grabar3();
		AudioSource fondo = gameObject.GetComponent<AudioSource>();
		fondo.Stop();
	}

	/// <summary>
	/// A new random track starts only when cod2 is 0. With music off the source is just stopped.
	/// </summary>
	public void cambiarmusica()
	{
		AudioSource fondo = gameObject.GetComponent<AudioSource>();
		fondo.Stop();
		if(Instance.baselocal.cod2==0)
		{
			int musicareal=UnityEngine.Random.Range(0,musicas.Length);
			fondo.clip =musicas[musicareal];//cambio la musica
			fondo.Play();//la reproduzco
		}
	}

	

	/// <summary>
	/// Instance is set before anything else because anuncioactua and Recibir below already read
	/// state through Instance.
	/// </summary>
	void Awake () {
		Instance = this; // no hay necesidad de buscar porque es el mismo objeto que contiene la misma clase
		
		// The whole save lives in one JSON file in persistentDataPath. It is read once here and
		// rewritten in full by each Grabar method.
		filepath = Application.persistentDataPath + "/basedatos.json"; // carpeta de los archivos del juego
		if (File.Exists(filepath)) {
			print("ya hay bd");
			baselocal=Recibir();
			idioma.SetActive(false);
			panelmenu.SetActive(true);
			anuncioactua();
		}
		//sino crea la uni base de datos extra
		else{
			datbas _datbas = new datbas();
			jsonstring = JsonUtility.ToJson(_datbas);//me devuelve la variable en texto
			File.WriteAllText(filepath,jsonstring);
			print("no hay bd se esta creanmdo");
			baselocal=Recibir();
			idioma.SetActive(true);
			panelmenu.SetActive(false);
		}
	}

	public void anuncioactua()
	{
		// This runs only while the saved version is below 1.15. It grants 10000 coins and sets
		// version to 1.2, so the grant cannot repeat once saved. The save happens only when idioma
		// is 0 or 1. With any other idioma the coins are added in memory but not written.
		if(Instance.baselocal.version<1.15f)
		{


			Instance.baselocal.moneda+=10000;

			if(Instance.baselocal.idioma==0)
			{
				panelmenu.SetActive(false);
				actualizacioningles.SetActive(true);
				Instance.baselocal.version=1.2f;
				Grabar3();
			}
			else if(Instance.baselocal.idioma==1)
			{
				panelmenu.SetActive(false);
				actualizacionespañol.SetActive(true);
				Instance.baselocal.version=1.2f;
				Grabar3();

			}
		}
	}



	void Start () {
		
		// bol indexes esferasdis, so the saved ball choice must stay inside that array.
		esfera=Instance.esferasdis[Instance.baselocal.bol];
		// 520 campaign levels exist, 13 arrays of 40. nivpasad reaching 521 means all are cleared,
		// so the campaign button is disabled.
		if(baselocal.nivpasad>=521)
		{
			campaña.interactable=false;
		}
		Cambiarfondo();
		cambiarmusica();
		Cambiaridioma();
		Musicaonoff();


		interisticial = 0;

		GoogleMobileAdsDemoScript.Instance.RequestInterstitial();

		// The desbols flags 16, 17 and 27 are rewritten on every start to match cod. They are only
		// saved on a later Grabar call.
		if(Instance.baselocal.cod!=2309){
			imagenopaga.SetActive(false);
			Instance.baselocal.desbols[16]=0;
			Instance.baselocal.desbols[17]=0;
			Instance.baselocal.desbols[27]=0;
		}
		else if(Instance.baselocal.cod==2309){
			imagenopaga.SetActive(true);
			Instance.baselocal.desbols[16]=1;
			Instance.baselocal.desbols[17]=1;
			Instance.baselocal.desbols[27]=1;
		}


		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) =>{ });
		// The achievement fires only when desbols 0 to 15 add up to exactly 16, meaning all
		// sixteen flags are 1.
		int contlogros=0;
		for(int i=0;i<16;i++)
		{
			contlogros+=Instance.baselocal.desbols[i];
		}

		if(contlogros==16)
		{
			UnlockAchievement("ACHIEVEMENT_ID_ALL_UNLOCKED");
		}

		ReportNivel(Instance.baselocal.nivpasad);
		
	}


	/// <summary>
	/// Runs through Invoke 1.5 seconds after a lost life. It shows the paddle again, creates a new
	/// ball, re-enables launching and centres the slider.
	/// </summary>
	private void Reiniar(){//llamar esto luego de que se destruya la bola
		Renderer moplayer=player.GetComponent<Renderer>();
		moplayer.enabled=true;//renderer o mostrar visual
		ParticleSystem exp=player.GetComponent<ParticleSystem>();
		exp.Stop();
		Paddle playerlogic=player.GetComponent<Paddle>();
		
		playerlogic.crearpelota();
		Button btnlatz=buttonlanzar.GetComponent<Button>();
		btnlatz.interactable=true;
		slidereal.gameObject.GetComponent<Slider>().value=0.5f;
		

		transicion=false;
	}


	/// <summary>
	/// Several blocks below can run in the same frame. Their order matters: a life is lost before
	/// the level-lost check reads vida.
	/// </summary>
	void LateUpdate () {


		//$perder un nivel 
		if(GameObject.FindGameObjectsWithTag("Bola").Length==0&&(estadojuego==true||estadocolor==true)&&transicion==false)
		{
			Instance._niveljuego.vida--;
			// At vida 0 nothing resets here. The game-lost block further down handles it in the
			// same frame.
			if(Instance._niveljuego.vida>0)
			{
				Paddle playerlogic=player.GetComponent<Paddle>();
		
				Actualizar();
				eliminarpoderes();
				eliminarbalas();
				playerlogic.eliminaraumento();
				playerlogic.eliminarayuda();
				playerlogic.eliminarpequeño();
				baladerecha.cancelar();
				balaizquierda.cancelar();
				CancelInvoke("prueba");
				ParticleSystem exp=player.GetComponent<ParticleSystem>();
				Renderer rendplay=player.GetComponent<Renderer>();
				rendplay.enabled=false;
				exp.Play();
				transicion=true;
				
				player.GetComponent<Paddle>().SonidoMuerte();
				Invoke("Reiniar",1.5f);
			}
		}

		//$perder un nivel
		if(GameObject.FindGameObjectsWithTag("Bola").Length==0&&estadosuperv==true&&transicion==false)
		{
			Instance._niveljuego.vida--;
			if(Instance._niveljuego.vida>0)
			{	
				Paddle playerlogic=player.GetComponent<Paddle>();
				Actualizar();
				
				playerlogic.eliminaraumento();
				playerlogic.eliminarayuda();
				playerlogic.eliminarpequeño();
				baladerecha.cancelar();
				balaizquierda.cancelar();
				eliminarpoderes();
				eliminarbalas();
				CancelInvoke("prueba");
				ParticleSystem exp=player.GetComponent<ParticleSystem>();
				Renderer rendplay=player.GetComponent<Renderer>();
				rendplay.enabled=false;
				exp.Play();
				transicion=true;
				player.GetComponent<Paddle>().SonidoMuerte();
				Invoke("Reiniar",1.5f);		
			}
		}

		//$si llego hasata aqui passo al siguenet nivel
		if(GameObject.FindGameObjectsWithTag("ladrillo").Length==0&&estadojuego==true)
		{
			// Progress advances only when the level just cleared is the furthest one reached.
			// Replaying an older level through Empezarlibre leaves nivpasad unchanged.
			if(_niveljuego.nivelactual==baselocal.nivpasad)
			{
				///logros
				ReportNivel(Instance.baselocal.nivpasad);
				baselocal.nivpasad+=1;
				if(baselocal.nivpasad==10)
				{
					UnlockAchievement("ACHIEVEMENT_ID_LEVEL_10");
				}
				if(baselocal.nivpasad==40)
				{
					UnlockAchievement("ACHIEVEMENT_ID_LEVEL_40");
				}
				if(baselocal.nivpasad==108)
				{
					UnlockAchievement("ACHIEVEMENT_ID_LEVEL_108");
				}

				///logros
			}
			
			///LOGICA PARA SABER CUANTOS NIVELEAS LLEVA
			if(Instance.baselocal.nivpasad>10)
			{
				puntua1.SetActive(true);
				puntua2.SetActive(true);
			}
			else
			{
				puntua1.SetActive(false);
				puntua2.SetActive(false);
			}
			
			
			print("juego finalizado ganado");
			winmenu.SetTrigger("victoria");
			estadojuego=false;
			eliminarpelotas();
			ocultarplayysli();
			CreateLevel createlevelganar =GetComponent<CreateLevel>();
			createlevelganar.destruir();
			Paddle playerlogic=player.GetComponent<Paddle>();
			playerlogic.eliminaraumento();
			playerlogic.eliminarayuda();
			playerlogic.eliminarpequeño();
			baladerecha.cancelar();
			balaizquierda.cancelar();
			eliminarbalas();
			eliminarpoderes();

			normalganarpuntaje.text= Instance._niveljuego.puntaje.ToString();
			// Coins are the score divided by 500 with the remainder dropped. Example: 12345 points
			// gives 24 coins, and anything under 500 gives none.
			int alfinaldinero= Instance._niveljuego.puntaje/500;
			normaldineropuntaje.text=alfinaldinero.ToString();
			Instance.baselocal.moneda+=alfinaldinero;
			gop.Ganas();
			Grabar(baselocal);
			CancelInvoke("prueba");
			// After the last campaign level, the next button is replaced by the finished panel.
			if(baselocal.nivpasad>=521)
			{
				siguiente.SetActive(false);
				camapañafinalizada.SetActive(true);
				campaña.interactable=false;
				puntua1.SetActive(false);
				puntua2.SetActive(false);
			}
			// Every finished run, won or lost, counts toward the interstitial counter read by the
			// Empezar methods.
			interisticial = interisticial+1;
		}

		//$perder el juego 
		if(_niveljuego.vida==0&&(estadojuego==true||estadocolor==true))
		{
			print("juego finalizado perdido");
			CreateLevel createlevelperder =GetComponent<CreateLevel>();
			losemenu.SetTrigger("derrota");
			estadojuego=false;
			estadocolor=false;
			createlevelperder.destruir();
			ocultarplayysli();
			Paddle playerlogic=player.GetComponent<Paddle>();
			playerlogic.eliminaraumento();
			playerlogic.eliminarayuda();
			playerlogic.eliminarpequeño();
			baladerecha.cancelar();
			balaizquierda.cancelar();
			eliminarbalas();
			eliminarpoderes();
			CancelInvoke("prueba");
			gop.Pierdes();
			interisticial = interisticial+1;
		}

		 //$si los ladrillos se acaban crear otro nivel igual a uno existene la logica acampañado
		 if(GameObject.FindGameObjectsWithTag("ladrillo").Length==0&&estadosuperv==true)
		 {
			 print("SUPERVIVENCIA PASADA siguente nivel");

			eliminarpelotas();
			CreateLevel crearniveles=GetComponent<CreateLevel>();
			crearniveles.destruir();//destruyo nivel actual

			Paddle playerlogic=player.GetComponent<Paddle>();
			playerlogic.eliminaraumento();
			playerlogic.eliminarayuda();
			playerlogic.eliminarpequeño();
			baladerecha.cancelar();
			balaizquierda.cancelar();
			eliminarpoderes();
			eliminarbalas();

			buttonlanzar.SetActive(true);
			playerlogic.crearpelota();
			Button btnlatz=buttonlanzar.GetComponent<Button>();
			btnlatz.interactable=true;

			
			gop.Ganas();
			EmpezarSupervivencia();
			interisticial=interisticial+1;
		 }

		 //$perder el juego logica de supervivencia
		if(_niveljuego.vida==0&&estadosuperv==true)
		{
			print("juego SUPERVIVENCIA perdido");
			CreateLevel createlevelperder =GetComponent<CreateLevel>();
			losemenusup.SetTrigger("derrota");
			estadosuperv=false;
			createlevelperder.destruir();
			ocultarplayysli();
			Paddle playerlogic=player.GetComponent<Paddle>();
			playerlogic.eliminaraumento();
			playerlogic.eliminarayuda();
			playerlogic.eliminarpequeño();
			baladerecha.cancelar();
			balaizquierda.cancelar();
			eliminarbalas();
			eliminarpoderes();

			finalsuperpuntaje.text= Instance._niveljuego.puntaje.ToString();
			int alfinaldinero= Instance._niveljuego.puntaje/500;
			finalsuperdinero.text=alfinaldinero.ToString();
			Instance.baselocal.moneda+=alfinaldinero;

			ReportScore(Instance._niveljuego.puntaje);

			gop.Pierdes();

			// The final survival score is kept in puntosconvideopromocional for later use outside
			// this method.
			puntosconvideopromocional= _niveljuego.puntaje;

			// The score checks are nested. A score above 500000 unlocks all three achievements,
			// and one of 40000 or less unlocks none.
			if(Instance._niveljuego.puntaje>40000)
			{
				UnlockAchievement("ACHIEVEMENT_ID_SCORE_40000");
				if(Instance._niveljuego.puntaje>200000)
				{
					UnlockAchievement("ACHIEVEMENT_ID_SCORE_200000");
					if(Instance._niveljuego.puntaje>500000)
					{
						UnlockAchievement("ACHIEVEMENT_ID_SCORE_500000");
					}
				}
			}

			Grabar(baselocal);
			CancelInvoke("prueba");
			interisticial = interisticial+1;
		}


		if(GameObject.FindGameObjectsWithTag("ladrillo").Length==0&&estadocolor==true)
		{
			// The colour challenge works like the campaign but tracks retpasad. Its 160 levels are
			// 4 arrays of 40, so 161 means all are finished.
			if(_niveljuego.nivelactual==baselocal.retpasad)
			{
				++baselocal.retpasad;
				
			}
			
			///LOGICA PARA SABER CUANTOS NIVELEAS LLEVA
			if(Instance.baselocal.nivpasad>10)
			{
				puntua1.SetActive(true);
				puntua2.SetActive(true);
			}
			else
			{
				puntua1.SetActive(false);
				puntua2.SetActive(false);
			}
			
			
			print("juego color ganado");
			winmenu.SetTrigger("victoria");
			estadocolor=false;
			eliminarpelotas();
			ocultarplayysli();
			CreateLevel createlevelganar =GetComponent<CreateLevel>();
			createlevelganar.destruir();
			Paddle playerlogic=player.GetComponent<Paddle>();
			playerlogic.eliminaraumento();
			playerlogic.eliminarayuda();
			playerlogic.eliminarpequeño();
			baladerecha.cancelar();
			balaizquierda.cancelar();
			eliminarbalas();
			eliminarpoderes();

			normalganarpuntaje.text= Instance._niveljuego.puntaje.ToString();
			int alfinaldinero= Instance._niveljuego.puntaje/500;
			normaldineropuntaje.text=alfinaldinero.ToString();
			Instance.baselocal.moneda+=alfinaldinero;
			gop.Ganas();
			Grabar(baselocal);
			CancelInvoke("prueba");
			if(baselocal.retpasad>=161)
			{
			
				siguiente.SetActive(false);
				camapañafinalizada.SetActive(true);
				campaña.interactable=false;
				puntua1.SetActive(false);
				puntua2.SetActive(false);
			}
			interisticial = interisticial+1;
		}

	}

	/// <summary>
	/// Leaves any mode from the menu. All three mode flags are cleared first, so LateUpdate stops
	/// acting on the empty board. timeScale is reset to undo a pause.
	/// </summary>
	public void Amenu(){
		CreateLevel crearniveles=GetComponent<CreateLevel>();
		estadojuego=false;
		estadosuperv=false;
		estadocolor=false;
		eliminarpelotas();
		crearniveles.destruir();
		ocultarplayysli();
		Paddle playerlogic=player.GetComponent<Paddle>();
		playerlogic.eliminaraumento();
		playerlogic.eliminarayuda();
		playerlogic.eliminarpequeño();
		baladerecha.cancelar();
		balaizquierda.cancelar();
		eliminarbalas();
		eliminarpoderes();
		CancelInvoke("prueba");
		gop.Pierdes();
		reiniciarbotonlanzarpelota();
		interisticial = interisticial+1;
		Time.timeScale=1;
		// When leaving during the respawn delay, the pending Reiniar is cancelled and the paddle
		// visuals are restored by hand.
		if(transicion)
		{
			CancelInvoke("Reiniar");
			Renderer moplayer=player.GetComponent<Renderer>();
			moplayer.enabled=true;//renderer o mostrar visual
			ParticleSystem exp=player.GetComponent<ParticleSystem>();
			exp.Stop();
		
			slidereal.gameObject.GetComponent<Slider>().value=0.5f;
			
			transicion=false;

		}
			
	}




	//GOOGLE PLAY LOGROS 
	public void ValidarRanking()
	{
		Social.localUser.Authenticate((bool success) =>{ReafirmarRanking( success);});
	}

	public void ReafirmarRanking(bool autenticado){
		if(autenticado)
		{
			Social.ShowLeaderboardUI();
		}
	}


	public void ValidarObj()
	{
		Social.localUser.Authenticate((bool success) =>{ReafirmarObj( success);});
	}

	public void ReafirmarObj(bool autenticado){
		if(autenticado)
		{
			Social.ShowAchievementsUI();
		}
	}


	public void UnlockAchievement(string archievementID){
		Social.ReportProgress(archievementID, 100 , (bool success) => {
			Debug.Log("Archievement Unlocked" + success);
		});
	}

	public void ReportScore(int score){
		Social.ReportScore(score,"LEADERBOARD_ID_SURVIVAL", (bool success) => {
			Debug.Log("report score to leaderboard" + success);
		});
	}

	public void ReportNivel(int score){
		Social.ReportScore(score,"LEADERBOARD_ID_LEVELS", (bool success) => {
			Debug.Log("report score to leaderboard" + success);
		});
	}
	


	/// <summary>
	/// Temporada must be 1 to 5 and PieceType must be a valid index into that list. Otherwise Go
	/// has no valid source. The returned Piece belongs to a new instance.
	/// </summary>
	public Piece Getpiece (int PieceType,int Temporada){
		
		GameObject Go=null;
		if(Temporada==1)
		{
			Go=Temp1[PieceType].gameObject;
		}
		else if(Temporada==2)
		{
			Go=Temp2[PieceType].gameObject;
		}
		else if(Temporada==3)
		{
			Go=Temp3[PieceType].gameObject;
		}
		else if(Temporada==4)
		{
			Go=Temp4[PieceType].gameObject;
		}
		else if(Temporada==5)
		{
			Go=Temp5[PieceType].gameObject;
		}
		Go=Instantiate(Go);

		return Go.GetComponent<Piece>();
	}


	/// <summary>
	/// Same as Getpiece, but Temporada is limited to 1 or 2.
	/// </summary>
	public Piece Getpiececolor(int PieceType,int Temporada){
		
		GameObject Go=null;
		if(Temporada==1)
		{
			Go=Color1[PieceType].gameObject;
			
		}
		else if(Temporada==2)
		{
			Go=Color2[PieceType].gameObject;
			
		}
		
		Go=Instantiate(Go);

		return Go.GetComponent<Piece>();
	}


	public GameObject getbola()
	{
		return Instantiate(esfera);
	}

	public void eliminarpelotas(){
		GameObject[] objs = GameObject.FindGameObjectsWithTag("Bola");
	
		foreach(GameObject go in objs){
			Destroy(go.gameObject);
		}
	}


	public void Empezarcolor()
	{
		CancelInvoke("prueba");//destruimos lo de los monstruso que dispara
		_niveljuego.vida=3;
		_niveljuego.puntaje=0;
		_niveljuego.poder=0;

		Instance.Actualizar();

		CreateLevel crearniveles=GetComponent<CreateLevel>();
		_niveljuego.nivelactual=Instance.baselocal.retpasad;

		// retpasad is 1-based and each array holds 40 levels. Example: retpasad 85 gives index 84,
		// which is color3[4].
		if(baselocal.retpasad-1<40&&baselocal.retpasad-1>=0)
		{
			crearniveles.LecturaExcel=Instance.color1[baselocal.retpasad-1];//my entra en el nivel que le digo
		}
		if(baselocal.retpasad-1<80&&baselocal.retpasad-1>=40)
		{
			crearniveles.LecturaExcel=Instance.color2[baselocal.retpasad-1-40];//my entra en el nivel que le digo
		}


		if(baselocal.retpasad-1<120&&baselocal.retpasad-1>=80)
		{
			crearniveles.LecturaExcel=Instance.color3[baselocal.retpasad-1-80];//my entra en el nivel que le digo
		}

		if(baselocal.retpasad-1<160&&baselocal.retpasad-1>=120)
		{
			crearniveles.LecturaExcel=Instance.color4[baselocal.retpasad-1-120];//my entra en el nivel que le digo
		}
			
			
		
		nivelimagen.text=baselocal.retpasad.ToString();
		textonivel.text=baselocal.retpasad.ToString();
		crearniveles.CrearColor();

		estadocolor=true;//reseteo variables
		transicion=false;
		Cambiarfondo();
		cambiarmusica();//musica nueva
		prenderintro();
		// Ads only run when cod is not 2309. An interstitial shows when the finished-run counter
		// is even and not zero, so every second run.
		if(Instance.baselocal.cod!=2309)
		{
			GoogleMobileAdsDemoScript.Instance.RequestBanner();

			if (interisticial % 2 == 0 && interisticial!=0)
			{
				GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
				
			}
		}
		
	}

	
	public void Empezarnivelcampaña()
	{
		CancelInvoke("prueba");//destruimos lo de los monstruso que dispara
		_niveljuego.vida=3;
		_niveljuego.puntaje=0;
		_niveljuego.poder=0;

		Instance.Actualizar();

		CreateLevel crearniveles=GetComponent<CreateLevel>();
		_niveljuego.nivelactual=Instance.baselocal.nivpasad;

		// Same 40-per-array mapping over 13 arrays. Example: nivpasad 485 gives niveles13[4]. A
		// value of 0 or above 520 matches no block and keeps the previous LecturaExcel.
		if(baselocal.nivpasad-1<40&&baselocal.nivpasad-1>=0)
		{
			crearniveles.LecturaExcel=Instance.niveles[baselocal.nivpasad-1];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<80&&baselocal.nivpasad-1>=40)
		{
			crearniveles.LecturaExcel=Instance.niveles2[baselocal.nivpasad-1-40];//my entra en el nivel que le digo
		}


		if(baselocal.nivpasad-1<120&&baselocal.nivpasad-1>=80)
		{
			crearniveles.LecturaExcel=Instance.niveles3[baselocal.nivpasad-1-80];//my entra en el nivel que le digo
		}

		if(baselocal.nivpasad-1<160&&baselocal.nivpasad-1>=120)
		{
			crearniveles.LecturaExcel=Instance.niveles4[baselocal.nivpasad-1-120];//my entra en el nivel que le digo
		}
			
		if(baselocal.nivpasad-1<200&&baselocal.nivpasad-1>=160)
		{
			crearniveles.LecturaExcel=Instance.niveles5[baselocal.nivpasad-1-160];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<240&&baselocal.nivpasad-1>=200)
		{
			crearniveles.LecturaExcel=Instance.niveles6[baselocal.nivpasad-1-200];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<280&&baselocal.nivpasad-1>=240)
		{
			crearniveles.LecturaExcel=Instance.niveles7[baselocal.nivpasad-1-240];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<320&&baselocal.nivpasad-1>=280)
		{
			crearniveles.LecturaExcel=Instance.niveles8[baselocal.nivpasad-1-280];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<360&&baselocal.nivpasad-1>=320)
		{
			crearniveles.LecturaExcel=Instance.niveles9[baselocal.nivpasad-1-320];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<400&&baselocal.nivpasad-1>=360)
		{
			crearniveles.LecturaExcel=Instance.niveles10[baselocal.nivpasad-1-360];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<440&&baselocal.nivpasad-1>=400)
		{
			crearniveles.LecturaExcel=Instance.niveles11[baselocal.nivpasad-1-400];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<480&&baselocal.nivpasad-1>=440)
		{
			crearniveles.LecturaExcel=Instance.niveles12[baselocal.nivpasad-1-440];//my entra en el nivel que le digo
		}
		if(baselocal.nivpasad-1<520&&baselocal.nivpasad-1>=480)
		{
			crearniveles.LecturaExcel=Instance.niveles13[baselocal.nivpasad-1-480];//my entra en el nivel que le digo
		}
			
		nivelimagen.text=baselocal.nivpasad.ToString();
		textonivel.text=baselocal.nivpasad.ToString();
		crearniveles.crearnivel();

		estadojuego=true;//reseteo variables
		transicion=false;
		Cambiarfondo();
		cambiarmusica();//musica nueva
		prenderintro();
		if(Instance.baselocal.cod!=2309)
		{
			GoogleMobileAdsDemoScript.Instance.RequestBanner();

			if (interisticial % 2 == 0 &&interisticial!=0)
			{
				GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
				
			}
		}
		
	}

	/// <summary>
	/// Plays any chosen campaign level i, 1-based, without touching nivpasad until the win check
	/// above.
	/// </summary>
	public void Empezarlibre(int i)
	{
		
		CancelInvoke("prueba");
		_niveljuego.vida=3;
		_niveljuego.puntaje=0;
		_niveljuego.poder=0;
		

		CreateLevel crearniveles=GetComponent<CreateLevel>();
		_niveljuego.nivelactual=i;
		Instance.Actualizar();
		if(i-1<40&&i-1>=0)
		{
			crearniveles.LecturaExcel=Instance.niveles[i-1];//my entra en el nivel que le digo
		}
		if(i-1<80&&i-1>=40)
		{
			crearniveles.LecturaExcel=Instance.niveles2[i-1-40];//my entra en el nivel que le digo
		}


		if(i-1<120&&i-1>=80)
		{
			crearniveles.LecturaExcel=Instance.niveles3[i-1-80];//my entra en el nivel que le digo
		}

		if(i-1<160&&i-1>=120)
		{
			crearniveles.LecturaExcel=Instance.niveles4[i-1-120];//my entra en el nivel que le digo
		}
			
		if(i-1<200&&i-1>=160)
		{
			crearniveles.LecturaExcel=Instance.niveles5[i-1-160];//my entra en el nivel que le digo
		}
		if(i-1<240&&i-1>=200)
		{
			crearniveles.LecturaExcel=Instance.niveles6[i-1-200];//my entra en el nivel que le digo
		}
		if(i-1<280&&i-1>=240)
		{
			crearniveles.LecturaExcel=Instance.niveles7[i-1-240];//my entra en el nivel que le digo
		}
		if(i-1<320&&i-1>=280)
		{
			crearniveles.LecturaExcel=Instance.niveles8[i-1-280];//my entra en el nivel que le digo
		}
		if(i-1<360&&i-1>=320)
		{
			crearniveles.LecturaExcel=Instance.niveles9[i-1-320];//my entra en el nivel que le digo
		}
		if(i-1<400&&i-1>=360)
		{
			crearniveles.LecturaExcel=Instance.niveles10[i-1-360];//my entra en el nivel que le digo
		}
		if(i-1<440&&i-1>=400)
		{
			crearniveles.LecturaExcel=Instance.niveles11[i-1-400];//my entra en el nivel que le digo
		}
		if(i-1<480&&i-1>=440)
		{
			crearniveles.LecturaExcel=Instance.niveles12[i-1-440];//my entra en el nivel que le digo
		}
		if(i-1<520&&i-1>=480)
		{
			crearniveles.LecturaExcel=Instance.niveles13[i-1-480];//my entra en el nivel que le digo
		}
			
		nivelimagen.text=i.ToString();
		textonivel.text=i.ToString();
		crearniveles.crearnivel();

		estadojuego=true;//reseteo variables
		transicion=false;
		Cambiarfondo();
		cambiarmusica();//musica nueva
		prenderintro();
		if(Instance.baselocal.cod!=2309)
		{
			GoogleMobileAdsDemoScript.Instance.RequestBanner();
			// Unlike the other starts, this check has no zero test. An interstitial can show here
			// when the counter is 0.
			if (interisticial % 2 == 0)
			{
				GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
					
			}
		}
		
		
	}

	/// <summary>
	/// Loads a random campaign level below nivelsuper, the same rounded-up cap as
	/// actualizarnivelssuper before the clamp and bonuses, and at most the 520 levels there are.
	/// </summary>
	public void normalizar()
	{
		CreateLevel crearniveles=GetComponent<CreateLevel>();
		int _primero=(Instance.baselocal.nivpasad-1)/10;
		
		_primero= (_primero+1)*10;//y este esun numero implementado por mi 
		nivelsuper=_primero;//para que me lea siempre los niveles que ya he pasado separados por 10
			
		indisup=UnityEngine.Random.Range(0,Mathf.Clamp(nivelsuper,0,520));
			

		if(indisup<40&&indisup>=0)
		{
			crearniveles.LecturaExcel=Instance.niveles[indisup];//my entra en el nivel que le digo
		}
		if(indisup<80&&indisup>=40)
		{
			crearniveles.LecturaExcel=Instance.niveles2[indisup-40];//my entra en el nivel que le digo
		}


		if(indisup<120&&indisup>=80)
		{
			crearniveles.LecturaExcel=Instance.niveles3[indisup-80];//my entra en el nivel que le digo
		}

		if(indisup<160&&indisup>=120)
		{
			crearniveles.LecturaExcel=Instance.niveles4[indisup-120];//my entra en el nivel que le digo
		}
			
		if(indisup<200&&indisup>=160)
		{
			crearniveles.LecturaExcel=Instance.niveles5[indisup-160];//my entra en el nivel que le digo
		}
		if(indisup<240&&indisup>=200)
		{
			crearniveles.LecturaExcel=Instance.niveles6[indisup-200];//my entra en el nivel que le digo
		}
		if(indisup<280&&indisup>=240)
		{
			crearniveles.LecturaExcel=Instance.niveles7[indisup-240];//my entra en el nivel que le digo
		}
		if(indisup<320&&indisup>=280)
		{
			crearniveles.LecturaExcel=Instance.niveles8[indisup-280];//my entra en el nivel que le digo
		}
		if(indisup<360&&indisup>=320)
		{
			crearniveles.LecturaExcel=Instance.niveles9[indisup-320];//my entra en el nivel que le digo
		}
		if(indisup<400&&indisup>=360)
		{
			crearniveles.LecturaExcel=Instance.niveles10[indisup-360];//my entra en el nivel que le digo
		}
		if(indisup<440&&indisup>=400)
		{
			crearniveles.LecturaExcel=Instance.niveles11[indisup-400];//my entra en el nivel que le digo
		}
		if(indisup<480&&indisup>=440)
		{
			crearniveles.LecturaExcel=Instance.niveles12[indisup-440];//my entra en el nivel que le digo
		}
		if(indisup<520&&indisup>=480)
		{
			crearniveles.LecturaExcel=Instance.niveles13[indisup-480];//my entra en el nivel que le digo
		}
		// indisup is 0-based, so the shown number is one higher.
		int nivelmostrar=indisup;
		nivelmostrar++;
		nivelimagen.text=nivelmostrar.ToString();
		textonivel.text=nivelmostrar.ToString();
		tip.sprite=imagenintro[0];
	}

	//se usa para pasar de nivel en supervivencia
	public void EmpezarSupervivencia()
	{
		//si no estaba en supervivencia resete variables si si estaba solo paso de nivel 
		//hasta aqui los pasos ya realizados para pasar de nivel
		if(estadosuperv==false)
		{
			// Only a fresh survival run resets lives and score: 2 lives, or 4 when cod is 2309.
			// Moving to the next survival level skips this.
			_niveljuego.vida=2;
			_niveljuego.puntaje=0;
			_niveljuego.poder=0;
			Instance.Actualizar();
			cambiarmusica();
			if(Instance.baselocal.cod!=2309)
			{
				GoogleMobileAdsDemoScript.Instance.RequestBanner();
			}
			
			if(Instance.baselocal.cod==2309)
			{
				_niveljuego.vida=4;
			}
			
			
			Instance.Actualizar();
		}

		//cancelamos para que no esten disparando con dos marcos de juegos 
		//al tiempo por si se cae el juego y se crea otro aun no estando en el on de supervinvecnia
		CancelInvoke("prueba");
		Cambiarfondo();
		//pasa a siguiente nivel
		CreateLevel crearniveles=GetComponent<CreateLevel>();
		// Each board rolls 0 to 4: 0 is a campaign level, 1 a vip level, and 2 to 4 packs 1 to 3.
		// A locked choice falls back to a campaign level.
		int generadorsuperviv = UnityEngine.Random.Range(0,5);
		if(generadorsuperviv==0)
		{
			normalizar();
		}
		else if(generadorsuperviv==1)
		{
			//si no tienen la comprobarc desbloqueado de porque se bloquea con otra metodo 
			if(Instance.baselocal.cod!=2309)
			{
				normalizar();
			}
			else if(Instance.baselocal.cod==2309)
			{
				//puede que pase a un nivel mon que no ha desbloqueado pero el nivel se ve con el badge en 1
				// The roll only picks between two groups of vip levels.
				int grupo=UnityEngine.Random.Range(0,2);
				int numerodenivel=0;

				if(grupo==0)
				{
					int piece = UnityEngine.Random.Range(0,40);
					crearniveles.LecturaExcel=Instance.vip[piece];
					numerodenivel=(piece+1);
				}
				else if(grupo==1)
				{
					int piece = UnityEngine.Random.Range(0,35);
					crearniveles.LecturaExcel=Instance.vip2[piece];
					// The second group is labelled 41 to 75 on screen and reads vip2 indices 0 to 34.
					numerodenivel=(piece+1)+40;
				}
				nivelimagen.text=numerodenivel.ToString();
				textonivel.text=numerodenivel.ToString();
				tip.sprite=imagenintro[1];
			}
		}
		else if(generadorsuperviv==2)
		{
			if(Instance.baselocal.desbols[18]!=1)
			{
				normalizar();
			}
			else if(Instance.baselocal.desbols[18]==1)
			{
				int indice = UnityEngine.Random.Range(0,pack1.Length);
				crearniveles.LecturaExcel=Instance.pack1[indice];
				// The label is 1-based while the array index is 0-based.
				indice++;
				nivelimagen.text=indice.ToString();
				textonivel.text=indice.ToString();
				tip.sprite=imagenintro[2];
			}
		}
		else if(generadorsuperviv==3)
		{
			
			if(Instance.baselocal.desbols[19]!=1)
			{
				normalizar();
			}
			else if(Instance.baselocal.desbols[19]==1)
			{
				int indice = UnityEngine.Random.Range(0,pack2.Length);
				crearniveles.LecturaExcel=Instance.pack2[indice];
				indice++;

				nivelimagen.text=indice.ToString();
				textonivel.text=indice.ToString();
				tip.sprite=imagenintro[3];
			}
		}
		
		else if(generadorsuperviv==4)
		{
			
			if(Instance.baselocal.desbols[20]!=1)
			{
				normalizar();
			}
			else if(Instance.baselocal.desbols[20]==1)
			{
				int indice = UnityEngine.Random.Range(0,pack3.Length);
				crearniveles.LecturaExcel=Instance.pack3[indice];
				indice++;
				nivelimagen.text=indice.ToString();
				textonivel.text=indice.ToString();
				tip.sprite=imagenintro[4];
			}
		}
		//continuo logica
		crearniveles.crearnivel();
		prenderintro();
		estadosuperv=true;
		transicion=false;
		if(Instance.baselocal.cod!=2309)
		{
			// An interstitial shows on every second counted run, except when the counter is 0.
			if (interisticial % 2 == 0 && interisticial!=0)
			{
				GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
				
				
				print("sepone interistical");
			}
		}
	}

	///eliminar
	public void eliminarpoderes(){
		GameObject[] poderesacabar=GameObject.FindGameObjectsWithTag("poder");
		if(poderesacabar.Length!=0)
		{
			foreach(GameObject go in poderesacabar){
				Destroy(go);
			}	
		}	
	}
	///eliminar
	//defin como eliminar las balas el recorer con un fro ,cada una en mi array gameobjectbulltas 
	public void eliminarbalas(){//eliminar las balas de los monstruos
		GameObject[] balasacabar=GameObject.FindGameObjectsWithTag("bala");
		if(balasacabar.Length!=0)
		{
			foreach(GameObject go in balasacabar){
				Destroy(go);
			}	
		}

	
	}

	public void monstruosdisparen(){
		GameObject[] monsturos=GameObject.FindGameObjectsWithTag("bolu");
		if(monsturos.Length!=0)
		{
			// Range with ints excludes the upper bound, so the index always falls inside
			// monsturos.
			int eleganzar = UnityEngine.Random.Range(0,monsturos.Length);//generador mayoria de veces solo es el rango de los hijos +1 pq tienen
			GameObject bala = Instantiate(balamons);
			// TransformPoint of the origin is the chosen monster's world position, so the bullet
			// spawns on it.
			bala.transform.position=monsturos[eleganzar].gameObject.transform.TransformPoint(Vector3.zero);


			
			Monsdispa();
		}
	}

	/// <summary>
	/// Target of the "prueba" Invoke calls. Every start, loss and menu exit cancels it by that
	/// name, so renaming it breaks those cancels.
	/// </summary>
	public void prueba(){//invocrr varias veces el metodo,cada parte despues de que pasen x segundos,
		monstruosdisparen();
		//esto sirve para que cada parte disparen en diferentes tiempos
		print("dispara");
	}

	/// <summary>
	/// Rebuilds the current LecturaExcel level, in the mode that built it, with fresh lives and
	/// score. An interstitial shows when the counter is a multiple of 3, including 0.
	/// </summary>
	public void Repetirjugada(){//nivel actual
		CancelInvoke("prueba");
		_niveljuego.vida=3;
		_niveljuego.puntaje=0;
		_niveljuego.poder=0;
		Instance.Actualizar();

		CreateLevel crearniveles=GetComponent<CreateLevel>();
		if(crearniveles.color)
		{
			crearniveles.CrearColor();
			estadocolor=true;
		}
		else
		{
			crearniveles.crearnivel();
			estadojuego=true;//reseteo variable	
		}
		Paddle playerlogic=player.GetComponent<Paddle>();//elimino cosas
		playerlogic.eliminaraumento();
		playerlogic.eliminarayuda();
		playerlogic.eliminarpequeño();
		baladerecha.cancelar();
		balaizquierda.cancelar();
		eliminarbalas();
		
		Cambiarfondo();
		if(Instance.baselocal.cod!=2309)
		{
			if (interisticial % 3 == 0)
			{
				GoogleMobileAdsDemoScript.Instance.ShowInterstitial();
				
				
				print("sepone interistical");
			}
		}
	}
	//BASE DE DATOS 

	public void Grabar2(){
		jsonstring = JsonUtility.ToJson(baselocal);
		File.WriteAllText(filepath , jsonstring);
		esfera = Instance.esferasdis[Instance.baselocal.bol];
		print("se ha guardado ");

		
	}

	/// <summary>
	/// Saves the current state without reloading or applying anything. The settings callers have
	/// already set the value in memory.
	/// </summary>
	public void Grabar3(){//esta es porque y aviene con valores y no quiero que al cargar lo inicie
		jsonstring = JsonUtility.ToJson(baselocal);
		File.WriteAllText(filepath , jsonstring);
		
		print("se ha guardado ");

		
	}

	/// <summary>
	/// Writes the given datbas, not necessarily baselocal, over the whole save file.
	/// </summary>
	public void Grabar(datbas bdgua){
		jsonstring = JsonUtility.ToJson(bdgua);
		File.WriteAllText(filepath , jsonstring);
		print("se ha guardado ");

		
	}

	/// <summary>
	/// Replaces the in-memory data with the file contents. Fields missing from the JSON keep datbas
	/// defaults.
	/// </summary>
	public datbas Recibir(){
		jsonstring=File.ReadAllText(filepath);
		datbas bdgua = JsonUtility.FromJson<datbas>(jsonstring);
		print("se ha cargado ");
		return bdgua;
	}

	public void ocultarplayysli(){
		player.SetActive(false);
		slidereal.gameObject.SetActive(false);
		panelpuntajes.gameObject.SetActive(false);
	}

	public void Actualizar(){
		puntaje.text=Instance._niveljuego.puntaje.ToString();
		vida.text=Instance._niveljuego.vida.ToString();

	}

	//Cerrar juego
	public void salijuego(){
		Application.Quit();
	}

	//pausar juego
	public void pausar(){
		Time.timeScale=0;
	}

	public void DESpausar(){
		Time.timeScale=1;
	}

	/// <summary>
	/// Resetting to 0 delays the next interstitial, since most starts skip a counter of 0.
	/// </summary>
	public void reiniciarinteristicial()
	{
		interisticial=0;
	}

	public void reiniciarbotonlanzarpelota()
	{
		lanzarpelota.interactable = true;
	}


	//redes
	public void CalificarAPp()
	{
		string url = "https://play.google.com/store/apps/details?id=com.Zenrorel.BrickBreakerBits";
     	Application.OpenURL(url);
	}

	public void Youtubechannel()
	{
		string url = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID/featured";
     	Application.OpenURL(url);
	}
	public void MoreGames()
	{
		string url = "https://play.google.com/store/apps/dev?id=EXAMPLE_DEVELOPER_ID";
     	Application.OpenURL(url);
	}
}
