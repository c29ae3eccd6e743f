using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SubTitleMinigame : MonoBehaviour {


    public GameObject bloqueoPopUp;

    public GameObject prefabLetra;
    public Color[] listaColores;
    private string letrasDisponibles = "AEIOUAEIOUAEIOUAEIOUAEIOUAEIOUAEIOUBCDFGHJLMNPQRSTVWXYZBCDFGHJLMNPQRSTVWXYZ0123456789★♪❤-.!♫CDLMPRSTCDLMPRST";

	public List<RectTransform> listaLetras;
	public GameObject botonOpciones;
    public RectTransform botonBasura;


    /// <summary>
    /// Index into listaLetras of the piece being dragged. -1 means none is held.
    /// </summary>
    private int piezaSeleccionada = -1;
    private float lastClickLetter = -1;
    private float lastClickTime = -5f;

    private Vector3 dragStartingPoint;
    private Vector3 offset;
    private bool preparadoParaDuplicar;

    public AudioSource pistaPopUpSFX;
    private AudioSource trashSFX;

    private bool animBasuraPlaying;

    public AnimationCurve spawnBounceAnimCurve;

	// Use this for initialization
	void Start () {
        trashSFX = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {

        if (!bloqueoPopUp.activeSelf) {

            // Because of this else-if order, a press selects only when nothing is held, and
            // release is handled only while a piece is held.
            if (Input.GetMouseButtonDown(0) && piezaSeleccionada == -1)  //cuando tocamos en algun sitio
            {
                SeleccionarLetraCercana();
            } else if (Input.GetMouseButton(0) && piezaSeleccionada != -1)  //mientras movemos algo
            {
                MoverPieza();
            } else if (Input.GetMouseButtonUp(0) && piezaSeleccionada != -1)  //cuando levantamos el dedo
            {
                SoltarPieza();
            }
        }
    }

    void SeleccionarLetraCercana()  //calculo la pieza mas cercana
    {

        float minDistancia = 7; //distancia maxima en la que se detecta
        piezaSeleccionada = -1;
        // z = 100 projects the touch onto a plane 100 units in front of the camera.
        Vector3 v3pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100f));

        for (int i = 0; i < listaLetras.Count; i++) {
            if (Vector2.Distance(listaLetras[i].position, v3pos) < minDistancia) {
                piezaSeleccionada = i;
                minDistancia = Vector2.Distance(listaLetras[i].position, v3pos);
                offset = listaLetras[i].position - v3pos;  //me guardo el offset entre la pieza que quiero mover y donde he tocado

                dragStartingPoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100f));  //guardo la posicion inicial del toque para la comprovacion del swipe de modificar o borrar
            }
        }

        // Only the nearest piece counts. A second press on the same index within 0.3 s arms
        // duplication. SoltarPieza then duplicates only if the release comes within 0.2 s of that press.
        if (piezaSeleccionada != -1) {
            if (Time.time - lastClickTime < 0.3f && lastClickLetter == piezaSeleccionada) {
                preparadoParaDuplicar = true;
            }
            lastClickTime = Time.time;
            lastClickLetter = piezaSeleccionada;
        }
    }

    void MoverPieza()  //Mientras esta apretando muevo el dedo
    {
        Vector3 posValue = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100f));
        listaLetras[piezaSeleccionada].position = posValue + offset;  //aqui hacemos el movimiento


        // Dragging more than 1 unit from the touch start swaps the options button for the trash
        // bin.
        if (botonOpciones.activeSelf && Vector3.Distance(dragStartingPoint, posValue) > 1f) {
            botonOpciones.SetActive(false);
            botonBasura.gameObject.SetActive(true);

        }
    }
    void SoltarPieza()  //cuando dejo de tocar miro que hago con la letra
    {
        if (Time.time - lastClickTime < 0.2f && preparadoParaDuplicar) { //si estaba preparado y hay un segundo toque en breve, duplico
            DuplicarPieza();
        }
        preparadoParaDuplicar = false;

        // A piece is trashed only while the bin is shown and the piece's centre is within 8 units
        // of it.
        if (!botonOpciones.activeSelf && Vector3.Distance(listaLetras[piezaSeleccionada].position, botonBasura.position) < 8f) {
            TirarABasura();
        }

        // While the bin shake runs, the bin stays visible, and AnimBasura restores the buttons
        // when it ends.
        if (!animBasuraPlaying) {
            botonOpciones.SetActive(true);
            botonBasura.gameObject.SetActive(false);
        }
        

        // Cleared last because TirarABasura and DuplicarPieza read this index.
        piezaSeleccionada = -1;
    }
    void TirarABasura()
    {        
        // A piece still bouncing from a duplication may be the one thrown away: the bounce ends here.
        foreach (RectTransform letraLista in listaLetras) { letraLista.localScale = Vector3.one; }
        StopCoroutine("AnimacionPiezasDuplicadas");
        Destroy(listaLetras[piezaSeleccionada].gameObject);  //borramos la letra del grafico
        // Removing shifts every later piece's index down by one.
        listaLetras.RemoveAt(piezaSeleccionada);  //quitamos la letra de la lista
        // A running shake is stopped so the new one starts again from t = 0.
        StopCoroutine("AnimBasura");
        StartCoroutine("AnimBasura", piezaSeleccionada);
    }



    void DuplicarPieza()
    {
        pistaPopUpSFX.Play();
        Vector3 posDuplicado = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100f));
        // Characters repeated in the pool are drawn proportionally more often.
        char letra = letrasDisponibles[Random.Range(0, letrasDisponibles.Length)];


        GameObject pieza= (GameObject)Instantiate(prefabLetra, posDuplicado,
                Quaternion.Euler(new Vector3(0f, 0f, Random.Range(-4f, 4f))));

        pieza.transform.SetParent(transform);
        pieza.gameObject.name = "Letra" + letra;

        Text letraTextAux = pieza.transform.GetComponentInChildren<Text>();
        letraTextAux.text = letra.ToString();
        pieza.GetComponentInChildren<Image>().color = listaColores[Random.Range(0, listaColores.Length)];

        //creo la pieza y la añado a la lista y la desplazo a su sitio
        listaLetras.Add(pieza.GetComponent<RectTransform>());  //duplicar   adelante 4
        // The copy moves 4 units right and the original 4 left, so they end up 8 units apart.
        listaLetras[listaLetras.Count - 1].Translate(4f,0f,0f);
        listaLetras[piezaSeleccionada].Translate(-4f,0f,0f);  //original   atras 4
        // SetParent keeps the world scale, which can change localScale, so it is reset here.
        listaLetras[listaLetras.Count - 1].localScale = Vector3.one;  //inicializar escala a 1


        // The running animation is cut short, so its pair goes back to scale 1 first.
        foreach (RectTransform letraLista in listaLetras) { letraLista.localScale = Vector3.one; }
        StopCoroutine("AnimacionPiezasDuplicadas");
        // The coroutine treats the last list element as the copy, so the Add must come before this
        // call.
        StartCoroutine("AnimacionPiezasDuplicadas",piezaSeleccionada);
    }




    IEnumerator AnimacionPiezasDuplicadas(int numPiezaA) {
        RectTransform piezaA = listaLetras[numPiezaA];
        RectTransform piezaB = listaLetras[listaLetras.Count-1];


        //Animacion elastic scale
        float t = 0;
        // Runs about one second. The last step can overshoot t = 1, so the scales are forced to 1
        // afterwards.
        while (t <= 1f) {
            t += Time.deltaTime;
            piezaA.transform.localScale = Vector3.one * spawnBounceAnimCurve.Evaluate(t);
            piezaB.transform.localScale = Vector3.one * spawnBounceAnimCurve.Evaluate(t);
            yield return null;
        }
        piezaA.transform.localScale = Vector3.one;
        piezaB.transform.localScale = Vector3.one;
        yield return null;
    }




    IEnumerator AnimBasura() {

        animBasuraPlaying = true;
        trashSFX.Play();

        //Animacion de sacudida y movimiento
        float t = 0;

        while (t <= 1f) {
            // 3 × deltaTime makes the shake last about a third of a second.
            t += 3f * Time.deltaTime;

            // The angle swings between -5 and +5 degrees. At t = 0.1, PingPong(5.5, 10) − 5 gives
            // 0.5°.
            botonBasura.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, Mathf.PingPong(t * 55, 10f) - 5));
            yield return null;
        }

        botonBasura.transform.rotation = Quaternion.identity;
        yield return new WaitForSeconds(0.25f);
        animBasuraPlaying = false;
        // If another piece is already held, the bin stays visible for that drag.
        if (piezaSeleccionada == -1) {
            botonOpciones.SetActive(true);
            botonBasura.gameObject.SetActive(false);
        }

        yield return null;
    }
}
