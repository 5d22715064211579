/*
 * Reveals the right answer once results are shown: on start, it reads the correct answer text for
 * the question picked in AssignQuestion.IndexC from the Questions database and compares it with
 * its own button's label. The matching button turns green and every other button is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;


//      Script responsible for showing the right answer when results are shown.

public class AnswerShown : MonoBehaviour
{   
    private Button button;
    private Text txt;
    private SqliteCommand command;

    void Start(){
        button = GetComponent<Button>();
        txt = button.GetComponentInChildren<Text>();
            
        //Get access to the database.
        var connection = new SqliteConnection ("URI=file:" + Application.dataPath + "/StreamingAssets/Questions.db");
        connection.Open();

        command = connection.CreateCommand();
        command.CommandText = "SELECT raspuns FROM RaspunsuriInformaticaC WHERE ID = @id AND corect = 1";
        command.Parameters.AddWithValue("@id", AssignQuestion.IndexC);

        // ExecuteScalar returns the first column of the first matching row, so if several rows are
        // marked correct, only the first is compared with the label.
        if(txt.text == command.ExecuteScalar().ToString()){
            button.image.color = Color.green;
        }else{
            button.interactable = false;
        }
       
        connection.Close();
        
    }
}
