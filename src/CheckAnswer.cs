/*
 * Gives feedback on the player's answer: on start, it compares its button's label with the correct
 * answer stored for AssignQuestion.IndexC. A match colours the button green. Otherwise the button
 * turns red and can no longer be clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

//      Script responsible for checking and giving feedback for player answer.

public class CheckAnswer : MonoBehaviour
{
    private Button button;
    private Button buttoni;
    private Text txt;
    private Text answer;
    private RectTransform panel;
    private int i;


    private SqliteCommand command;    

    void Start(){

        button = GetComponent<Button>();
        txt = button.GetComponentInChildren<Text>();
        
        var connection = new SqliteConnection ("URI=file:" + Application.dataPath + "/StreamingAssets/Questions.db");
        
        connection.Open();
        
        command = connection.CreateCommand();
        
        command.CommandText = "SELECT raspuns FROM RaspunsuriInformaticaC WHERE ID = @id AND corect = 1";
        command.Parameters.AddWithValue("@id", AssignQuestion.IndexC);
        
        // The query keeps only rows with corect = 1, so the scalar is the correct answer's text;
        // the comparison is exact, so any difference in case or spacing counts as wrong.
        if(txt.text == command.ExecuteScalar().ToString()){
            button.image.color = Color.green;
        }else{
            button.image.color = Color.red;
            button.interactable = false;
        }
        
        connection.Close();
        
    }
    
    
    
    
    void Update(){
    }

}
