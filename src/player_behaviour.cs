/*
 * Runs one game session as a state machine on the private part counter: part 1 moves the player
 * through rows of randomly placed cubes, part 2 shows a transition, part 3 runs again over cubes
 * placed from the first run's rows, part 4 shows the results and saves, and part 5 returns to the
 * menu scene. Contacts with End or Cube objects advance part, and the public methods Start_part2
 * and Start_part5 set parts 3 and 5. Lane changes step the private etat between 1 and 5. The open
 * lane of each first-run row, kept in tab_des_aleatoire, decides where the second run puts its
 * cubes. Player progress lives in the static data_class instance nouv, which serialize and
 * deserialize store as a JSON string inside a BinaryFormatter file under persistentDataPath.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.Serialization;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;

/// <summary>
/// Saved player record: JsonUtility turns its public fields into the JSON string that serialize
/// stores, and a new player gets these field defaults through deserialize when no save file exists.
/// </summary>
[System.Serializable]
public class data_class{
    //partie boutique
    public int highscore;
    public int coins = 0;
    public bool cubic_unlocked;
    public bool gravity_unlocked;
    public bool bubble_unlocked;
    public bool wings_unlocked;
    public bool orbit_unlocked;
    public bool heart_unlocked;
    public bool shield_unlocked;

    /// <summary>
    /// Skin choice read by Start: each value from 1 to 7 shows one of the p_ skin objects, and any
    /// other value shows none.
    /// </summary>
    public int selected_is;
    //partie questesvpi

    public int nb_partie_lance ;
    /// <summary>
    /// Counts runs that ended on a Cube hit with a zero score, in part 1 for this field and in part
    /// 3 for fini_blind_a_0; OnTriggerEnter saves each increment right away.
    /// </summary>
    public int fini_normal_a_0;
    public int fini_blind_a_0 ;
    public int nb_skin;

    public bool rewarded_beginner;
    public bool rewarded_advanced;
    public bool rewarded_expert;
    public bool rewarded_hardworker;
    public bool rewarded_fan;
    public bool rewarded_oups;
    public bool rewarded_need_to;
    public bool rewarded_skin_lover;


    //partie reglage
    public int ads_number=1;


    public bool audio_mute ;
    /// <summary>
    /// Defaults to true, so a new player hears no door chime until this is cleared; both chime
    /// calls in Update check it.
    /// </summary>
    public bool effect_mute = true;
    public bool toggle_audio_on;
    public bool toggle_effect_on = true;

    //numero sprite png des scenes
    public int scene_select = 6;

    
}

public class player_behaviour : MonoBehaviour
{
    //partie jeu
    public Camera cam;
    /// <summary>
    /// Static, so the loaded save data is shared by all instances and outlives scene loads; Start,
    /// Update, playagain and Start_part5 replace it with a fresh parse of the save file.
    /// </summary>
    public static data_class nouv = new data_class();

    public GameObject player;
    /// <summary>
    /// Applied along x every frame in parts 1 and 3; negative, so the player runs from x 500 toward
    /// lower x, covering 20 units, one row, every 80 frames.
    /// </summary>
    public static float speed = -0.25f;
    /// <summary>
    /// Current lane, from 1 to 5, starting at 3; each move shifts z by 2, so with the player at z 0
    /// in lane 3, as part 2 sets up, lane k sits at z = 2*(k-3), e.g. lane 1 at -4.
    /// </summary>
    private int etat = 3;
    /// <summary>
    /// Phase read by Update: 1 first run, 2 transition, 3 second run, 4 results, 5 return to menu.
    /// </summary>
    private int part = 1;
    /// <summary>
    /// Static gate counters for each run; they outlive scene reloads, so playagain zeroes them.
    /// </summary>
    public static int score_lvl1=0;
    public static int score_lvl2=0;
    
    /// <summary>
    /// Open lane z of each first-run row, written at indexes 1 to 48 by generation and read back at
    /// the same indexes by Start_part2.
    /// </summary>
    private int[] tab_des_aleatoire=new int[60];//je met la taille de longueur des packs
    private int nombre_de_la_range;
    private int nombre_de_la_range_pour_bande;
    /// <summary>
    /// Set once generation has placed every row, so a later call builds nothing more.
    /// </summary>
    private int security;
    /// <summary>
    /// Set when the Start trigger launches generation, so later Start contacts launch nothing.
    /// </summary>
    private int once;
    /// <summary>
    /// Jumps left for jump_power.
    /// </summary>
    public int nb_jump=1;

    public Rigidbody player_rb;

    public GameObject Lancement_deuxieme_partie;
    public GameObject Button_menu;
    public GameObject message;
    public GameObject fleche;
    public GameObject play;
    public GameObject fond_de_jeu;

    public GameObject plane_part_2;
    public GameObject score_part_1;
    public GameObject score_part_2;
    public GameObject highscore;

    public Text score;
    public Text score2;
    public Text highscore_text;
    public GameObject trophy;

    //audio applaudissement
    public AudioSource Audio_pour_appl ;
    public AudioClip Applau;
    /// <summary>
    /// Stays 0 until the applause has played; keeps it to one play even though part 4 runs every
    /// frame.
    /// </summary>
    private int once_applau;

    //death sound
    public AudioClip death;
    public AudioSource audio_death;

    //partie porte sonnerie
    public AudioClip cliiinn;
    public AudioSource son_porte;



    //ads
    private bool once_ads=false;

    //highscore

    public static int Highscore_value ;

    //dernier_pack
    public GameObject bar1;
    public GameObject bar2;

    //part switch skinchange
    public GameObject p_cubique;
    public GameObject p_gravity;
    public GameObject p_bubble;
    public GameObject p_wings;
    public GameObject p_orbe;
    public GameObject p_heart;
    public GameObject p_shield;


    //anti_speed
    private bool a_bouger=false;



    /// <summary>
    /// Hides the results and second-run UI, loads the save into nouv and Highscore_value, then
    /// shows only the selected skin.
    /// </summary>
    private void Start(){
        Lancement_deuxieme_partie.SetActive(false);
        message.SetActive(false);
        fond_de_jeu.SetActive(false);
        plane_part_2.SetActive(false);
        score_part_2.SetActive(false);
        Button_menu.SetActive(false);
        highscore.SetActive(false);
        fleche.SetActive(false);
        play.SetActive(false);
        trophy.SetActive(false);
        bar1.SetActive(false);
        bar2.SetActive(false);


        // Reads the save file, or a new player's default data when there is none yet.
        string serial_json = deserialize();

        nouv = JsonUtility.FromJson<data_class>(serial_json); 

        // The file is read again here: an empty stored string takes this branch and parses a fixed
        // string, while any other content is parsed in the else branch; both copy the highscore
        // into Highscore_value.
        if(deserialize().Length ==0){

        string empty= "0";

        nouv = JsonUtility.FromJson<data_class>(empty); 

        Highscore_value= nouv.highscore;

        }

        else{
            string serial_json3 = deserialize();

            nouv = JsonUtility.FromJson<data_class>(serial_json3); 

            Highscore_value= nouv.highscore;

        }

        // Every skin is hidden first, so at most one stays visible after the checks below.
        p_cubique.SetActive(false);
        p_gravity.SetActive(false);
        p_bubble.SetActive(false);
        p_wings.SetActive(false);
        p_orbe.SetActive(false);
        p_heart.SetActive(false);
        p_shield.SetActive(false);

        if(nouv.selected_is==1){
            p_cubique.SetActive(true);
        }

        if(nouv.selected_is==2){
            p_gravity.SetActive(true);
        }

        if(nouv.selected_is==3){
            p_bubble.SetActive(true);
        }
        
        if(nouv.selected_is==4){
            p_wings.SetActive(true);
        }
        if(nouv.selected_is==5){
            p_orbe.SetActive(true);
        }
        if(nouv.selected_is==6){
            p_heart.SetActive(true);
        }
        if(nouv.selected_is==7){
            p_shield.SetActive(true);
        }


    }
    private void Update()
    {


        // First run: each frame moves the player, counts gates and reads lane input.
        if(part==1){
        message.SetActive(true);
       
        player.transform.Translate(new Vector3(player_behaviour.speed, 0, 0));

        //MAJ score effet porte
        if((((player.transform.position.x)-500)%20==0)|| ((Mathf.Abs((player.transform.position.x)-500))%20==0)){
            // x 480 does not score, so the first counted gate is at 460, the x of generation's
            // first row.
            if(player.transform.position.x!=480){
                
           
            string serial_json = deserialize();
            
            // Reloads nouv from the save so the mute check below uses the stored setting.
            nouv = JsonUtility.FromJson<data_class>(serial_json);

            score_lvl1++;
            
            if(!nouv.effect_mute  ){
            son_porte.PlayOneShot(cliiinn,1f);

            }
                
           

            }


              
         }
          score.text =  "score : "+score_lvl1+" points"; 

            
/////   JUMP INTERACTION BEGINNING 
            
            //pas de doigt sur l'écran, rien à tester
            if(Input.touchCount>0){

            // A swipe of more than 10 pixels moves one lane, within lanes 1 to 5; a_bouger then
            // blocks further moves until the touch ends, so one swipe gives one lane change.
            if(Input.GetTouch(0).phase==TouchPhase.Moved && Input.GetTouch(0).deltaPosition.x>10 && etat<5 && a_bouger==false){
                etat=etat+1;
                StartCoroutine(droite());
                a_bouger=true;
            }

            else if( Input.GetTouch(0).phase==TouchPhase.Moved && Input.GetTouch(0).deltaPosition.x < -10 && etat >1 && a_bouger==false){
                etat=etat-1;
                StartCoroutine(gauche());
                a_bouger=true;
            }

            else if (Input.GetTouch(0).phase==TouchPhase.Ended){
                a_bouger=false;
            }
            }
            
            // Keys q and d move one lane per press, with the same 1 to 5 bounds but no a_bouger
            // check.
            if(Input.GetKeyDown("q") && etat>1){
            etat=etat-1;
            StartCoroutine(gauche());
            }

            if(Input.GetKeyDown("d") && etat<5 ){
            etat=etat+1;
            StartCoroutine(droite());
            }
            
/////   JUMP INTERACTION END
        }

        //transition part 
        else if(part==2){
        // Transition: each frame holds the player at (500,1,0) with gravity off and shows the
        // launch UI until Start_part2 sets part 3.
        score_part_1.SetActive(false);
        player.transform.position= new Vector3(500f,1f,0f);
        Lancement_deuxieme_partie.SetActive(true);
        message.SetActive(false);
        fond_de_jeu.SetActive(true);
        plane_part_2.SetActive(true);
        player_rb.useGravity = false;


        }
        
        else if(part==3){
        
        // Second run: black background, gravity on, and the same movement and lane input as part
        // 1.
        cam.clearFlags = CameraClearFlags.SolidColor;
        cam.backgroundColor = new Color(0,0,0,0);
        
        
        player_rb.useGravity = true;
        fleche.SetActive(true);
      
        Lancement_deuxieme_partie.SetActive(false);
        message.SetActive(false);
        fond_de_jeu.SetActive(false);
        score_part_2.SetActive(true);
        plane_part_2.SetActive(true);



        Debug.LogWarning(player.transform.position.x-500);

        //MAJ score effet porte deux
        if((((player.transform.position.x)-500)%20==0)|| ((Mathf.Abs((player.transform.position.x)-500))%20==0)){
            // Both 480 and 500 are skipped, so the start position never scores; each counted gate
            // also adds one coin to nouv, which the results screen saves.
            if(player.transform.position.x!=480){
                if(player.transform.position.x!=500){
              
                 score_lvl2++;

                  if(!nouv.effect_mute  ){
                   son_porte.PlayOneShot(cliiinn,1f);
                   }
                   
                   nouv.coins=nouv.coins+1;
                        
                    }
              
            }

        }
        score2.text =  "score : "+score_lvl2+" points";

        player.transform.Translate(new Vector3(player_behaviour.speed, 0, 0));
         
         
         
        /////   JUMP INTERACTION BEGINNING 
            
            if(Input.touchCount>0){

            if(Input.GetTouch(0).phase==TouchPhase.Moved && Input.GetTouch(0).deltaPosition.x>10 && etat<5&& a_bouger==false){
                etat=etat+1;
                StartCoroutine(droite());
                a_bouger=true;
            }

            else if( Input.GetTouch(0).phase==TouchPhase.Moved && Input.GetTouch(0).deltaPosition.x < -10 && etat >1 && a_bouger==false){
                etat=etat-1;
                StartCoroutine(gauche());
                a_bouger=true;

            }

             else if (Input.GetTouch(0).phase==TouchPhase.Ended){
                a_bouger=false;
             }
             }

            if(Input.GetKeyDown("q")&& etat>1){
            etat=etat-1;
            StartCoroutine(gauche());
            }

            if(Input.GetKeyDown("d")&& etat<5){
            etat=etat+1;
            StartCoroutine(droite());
            }
            
/////   JUMP INTERACTION END
        }
        
        //boutons rejouer et menu et message d'accueil
        else if(part==4){
        // Results: runs every frame, shows both scores, holds the player at (500,1,0) and rewrites
        // the save.
        fleche.SetActive(false);
        fond_de_jeu.SetActive(true);
        score_part_1.SetActive(true);
        score_part_2.SetActive(true);
        Button_menu.SetActive(true);
        highscore.SetActive(true);
        play.SetActive(true);
        trophy.SetActive(true);
        bar1.SetActive(true);
        bar2.SetActive(true);
        
        score.text= "score of the easy world: "+score_lvl1 +" points"; 
        score2.text= "score of the hard world: "+score_lvl2 +" points";
        player.transform.position= new Vector3(500f,1f,0f);

        //HIGHSCORE
            if(Highscore_value>score_lvl2){
           
            // No new record: nouv is saved unchanged and the stored highscore is shown.
            string serial_json2 = JsonUtility.ToJson(nouv);
  
            serialize(serial_json2);

            nouv = JsonUtility.FromJson<data_class>(serial_json2); 

            highscore_text.text = "" + Highscore_value;

            nouv.highscore=Highscore_value;
            

            

        }
            // A tie also counts as a new record. This branch repeats every frame while part is 4,
            // so the highscore assigned below is in the file from the next frame's save on.
            if(Highscore_value<=score_lvl2){
                            //SON APPLAZZ
                            if(once_applau==0){
                            Audio_pour_appl.PlayOneShot(Applau);
                            once_applau=1;
    
                        }

           
            string serial_json2 = JsonUtility.ToJson(nouv);
  
            serialize(serial_json2);

            nouv = JsonUtility.FromJson<data_class>(serial_json2); 

            highscore_text.text = "" + score_lvl2;
            
            Highscore_value = score_lvl2;
            
            nouv.highscore=Highscore_value;


            

        }
        //ADS
        if(once_ads==false){
            // Range(0,6) returns 0 to 5, so with the default ads_number of 1 an ad shows with odds
            // of one in six, drawn once per results screen.
            int ads_rand_number = Random.Range(0,6);
            
            if(ads_rand_number==nouv.ads_number){
            
            Advertisement.Show();
            
            }

        once_ads=true;
        }
        }
        //gerer le retour aumenu fade
        else if(part==5){
        
        // Leaves for the menu by loading build scene 1.
        SceneManager.LoadScene(1);
        trophy.SetActive(false);
        score_part_1.SetActive(false);
        score_part_2.SetActive(false);
        fond_de_jeu.SetActive(false);
        Button_menu.SetActive(false);
        play.SetActive(false);

        }
        
        
    }

    //trigger : OnTriggerEnter
    void OnTriggerEnter(Collider Col)
        {
            // End and Cube contacts both advance part, so a cube hit ends the current run just as
            // reaching the end does.
            if (Col.gameObject.CompareTag("End"))
            {
                part++;
            }

            if (Col.gameObject.CompareTag("Start"))
            {   
               // once keeps generation to a single launch.
               if(once==0){
                StartCoroutine( generation());
                once=1;}
            }

            if (Col.gameObject.CompareTag("Cube"))
        {
                //son mort
            audio_death.PlayOneShot(death);
            
            // Zero-score deaths are counted while part still names the run that ended, and each
            // count is saved at once.
            if(part==1 && score_lvl1==0 ){
                Debug.LogWarning("je suis dans la part 1 et score = 0");
                nouv.fini_normal_a_0 += 1 ;

                string quest_boogaloo = JsonUtility.ToJson(nouv);
                serialize(quest_boogaloo);

                }
            if(part==3 && score_lvl2==0 ){
                Debug.LogWarning("je suis dans la part 2 et score = 0");
                
                nouv.fini_blind_a_0 +=1;

                

                string normal_boogaloo = JsonUtility.ToJson(nouv);
                serialize(normal_boogaloo);

             }
                part++;
            }
            

        }

    
    //def des coroutine
     IEnumerator gauche()
     {
         // Moves one lane toward negative z in five steps of 0.4, one per frame end: 2 units in
         // all, the spacing of the cube lanes.
         for(int i=0;i<5;i=i+1){
     yield return new WaitForEndOfFrame();
     player.transform.Translate(new Vector3(0,0, -0.4f));

             }
         }

    /// <summary>
    /// Same as gauche, toward positive z.
    /// </summary>
    IEnumerator droite()
     {
         for(int i=0;i<5;i=i+1){
     yield return new WaitForEndOfFrame();
     player.transform.Translate(new Vector3(0, 0, 0.4f));

             }
         }

    //mécanique ou je cache les patterns

    public IEnumerator generation() {
        if(security==0){
        
        
        // 48 rows, one every 0.05 s; the counter is raised first, so row n runs from 1 to 48 and
        // sits at x = 480 - 20n, from 460 down to -480.
        for(int x=480;x>-480;x=x-20){
        
           
        yield return new WaitForSeconds(0.05f);
        
        nombre_de_la_range=nombre_de_la_range+1;

        // Range(-2,3) gives -2 to 2, doubled to a lane z in {-4,-2,0,2,4}; each case below fills
        // the other four lanes and leaves this z open, e.g. -4 puts cubes at z -2, 0, 2 and 4.
        int nombre_random = 2*Random.Range(-2, 3);

        // Kept so Start_part2 can find each row's open lane.
        tab_des_aleatoire[nombre_de_la_range]=nombre_random;

        switch(nombre_random)
{
  case -4:
   GameObject gm=(GameObject)Resources.Load("cube_taille2");

                GameObject gm3=Instantiate(gm) as GameObject;
                GameObject gm4=Instantiate(gm) as GameObject;
                GameObject gm5=Instantiate(gm) as GameObject;
                GameObject gm6=Instantiate(gm) as GameObject;
            
            
                gm3.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-2);

                gm4.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,0);
                gm5.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 2);
                gm6.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 4);
   break;
  case -2:
   GameObject gm2=(GameObject)Resources.Load("cube_taille2");

                GameObject gm7=Instantiate(gm2) as GameObject;
                GameObject gm8=Instantiate(gm2) as GameObject;
                GameObject gm9=Instantiate(gm2) as GameObject;
                GameObject gm10=Instantiate(gm2) as GameObject;
            
            
                gm7.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-4);

                gm8.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,0);
                gm9.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 2);
                gm10.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 4);
   break;
  case 0:
   GameObject gml=(GameObject)Resources.Load("cube_taille2");

                GameObject gm11=Instantiate(gml) as GameObject;
                GameObject gm12=Instantiate(gml) as GameObject;
                GameObject gm13=Instantiate(gml) as GameObject;
                GameObject gm14=Instantiate(gml) as GameObject;
            
            
                gm11.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-4);

                gm12.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-2);
                gm13.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 2);
                gm14.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 4);
   break;
  case 2:
   GameObject gmm=(GameObject)Resources.Load("cube_taille2");

                GameObject gm21=Instantiate(gmm) as GameObject;
                GameObject gm22=Instantiate(gmm) as GameObject;
                GameObject gm23=Instantiate(gmm) as GameObject;
                GameObject gm24=Instantiate(gmm) as GameObject;
            
            
                gm21.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-2);

                gm22.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,0);
                gm23.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, -4);
                gm24.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 4);
   break;
  case 4:
   GameObject gm1=(GameObject)Resources.Load("cube_taille2");

                GameObject gm16=Instantiate(gm1) as GameObject;
                GameObject gm17=Instantiate(gm1) as GameObject;
                GameObject gm18=Instantiate(gm1) as GameObject;
                GameObject gm19=Instantiate(gm1) as GameObject;
            
            
                gm16.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,-2);

                gm17.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f,0);
                gm18.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, 2);
                gm19.transform.position = new Vector3(480-(20*nombre_de_la_range), 0.5f, -4);
   break;}



               
                 
        }}
         // Set only after the loop, so a later call skips the whole build.
         security=1;

    }

    /// <summary>
    /// Builds the second run: for each of the 48 rows, a bande strip and two Cube 1 obstacles; part
    /// becomes 3 and the lane resets to the middle.
    /// </summary>
    public void Start_part2(){
        part=3;
        etat=3;
        // Local int, separate from the static save data nouv that it hides here; holds the second
        // cube's lane.
        int nouv=-1;
        //création de la seconde partie
        for(int x=480;x>-480;x=x-20){

            GameObject gm=(GameObject)Resources.Load("bande");

            GameObject gm2=Instantiate(gm) as GameObject;

            // Placed before the counter is raised, so strips run from x 460 to -480, the same x
            // values as the rows.
            gm2.transform.position = new Vector3(460-(20*nombre_de_la_range_pour_bande), 1.75f,0);


            nombre_de_la_range_pour_bande=nombre_de_la_range_pour_bande+1 ;

        
            GameObject gm3=(GameObject)Resources.Load("Cube 1");

            GameObject gm4=Instantiate(gm3) as GameObject;
            
            // One cube goes in the lane that row left open in the first run, read at the same
            // index from 1 to 48 that generation wrote.
            gm4.transform.position = new Vector3(478.56f-(20*nombre_de_la_range_pour_bande), 2f,tab_des_aleatoire[nombre_de_la_range_pour_bande]);

            GameObject gm5=Instantiate(gm3) as GameObject;

            nouv= 2*Random.Range(-2, 3);
            // Draws again until the second cube's lane differs from the first's, so the two cubes
            // of a row never share a lane.
            while(nouv==tab_des_aleatoire[nombre_de_la_range_pour_bande]){
                Debug.LogWarning("je suis dans le whilele nombre était"+nouv+"alors que celui de tab etait"+tab_des_aleatoire[nombre_de_la_range_pour_bande]);
                nouv= 2*Random.Range(-2, 3);
                Debug.LogWarning("je suis dans le while :::: le nouv est "+nouv);

            }
            Debug.LogWarning(nouv+"nombre random \n" +2*tab_des_aleatoire[nombre_de_la_range_pour_bande]+ "nom du tableau recuperer");
            gm5.transform.position = new Vector3(478.56f-(20*nombre_de_la_range_pour_bande), 2f, nouv);

        }

        




    }

    /// <summary>
    /// Adds one game launched to the save, then part 5 leaves for the menu.
    /// </summary>
    public void Start_part5(){
        string serial_json = deserialize();

            nouv = JsonUtility.FromJson<data_class>(serial_json); 

            nouv.nb_partie_lance+=1 ;

            string serial_json2 = JsonUtility.ToJson(nouv);
            serialize(serial_json2);

        
        part = 5;
    }

    /// <summary>
    /// FileMode.Create replaces any earlier save; BinaryFormatter writes the string as a single
    /// object.
    /// </summary>
    public static void serialize(string data_in_string){

        FileStream fs=new FileStream(Application.persistentDataPath+ "/DataFile.dat", FileMode.Create);
        BinaryFormatter formatter = new BinaryFormatter();

        formatter.Serialize(fs, data_in_string);
        fs.Close();

    }

    public static string deserialize(){

        // A new player has no save file yet: the default data stands in for it until the first save.
        if(!File.Exists(Application.persistentDataPath+ "/DataFile.dat")){
            return JsonUtility.ToJson(new data_class());
        }
        // The bytes serialize wrote are parsed by read_string_record through a UTF-8 BinaryReader.
        FileStream fs=new FileStream(Application.persistentDataPath+ "/DataFile.dat", FileMode.Open);
        
        BinaryReader reader = new BinaryReader(fs, Encoding.UTF8);

        string obj =  read_string_record(reader);
        fs.Close();

        return obj;

    }

    // lit le flux ecrit par serialize() : en-tete puis un seul enregistrement de type string
    private static string read_string_record(BinaryReader reader){
        // Header record: kind byte 0 followed by four 32-bit values, which are read and ignored.
        if(reader.ReadByte()!=0){
            throw new SerializationException("Unexpected save file header.");
        }
        reader.ReadInt32();
        reader.ReadInt32();
        reader.ReadInt32();
        reader.ReadInt32();

        // The next record must be the string kind 6, or null is returned; after its 32-bit object
        // id is skipped, ReadString reads the length-prefixed UTF-8 text.
        if(reader.ReadByte()!=6){
            return null;
        }
        reader.ReadInt32();
        return reader.ReadString();
    }

    //retry
    public void playagain(){
            // cleaning vars and enviro
            tab_des_aleatoire=new int[24];

            // The static scores survive the reload of scene 2, so they are zeroed here, and the
            // save counts one more game launched before the reload.
            score_lvl1=0;
            score_lvl2=0;
            string serial_joson2 = deserialize();

            nouv = JsonUtility.FromJson<data_class>(serial_joson2); 

            nouv.nb_partie_lance+=1 ;
            
            string serial_json10 = JsonUtility.ToJson(nouv);
            serialize(serial_json10);


        SceneManager.LoadScene(2);
        once_ads=false;}

    //script pour le double jump
    public void jump_power(){

        // Each call with jumps left and a double tap on the first touch adds 1 to the upward
        // velocity and spends one jump.
        if(nb_jump >0){
            

     if(Input.GetTouch(0).tapCount==2)
        {
            player_rb.AddForce (new Vector3(0,1,0),ForceMode.VelocityChange);
            nb_jump=nb_jump-1;
        }
            
        }
}

   }
