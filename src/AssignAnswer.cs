/*
 * Fills the answer buttons under its panel with every stored answer for the current question,
 * putting each one in a random child slot. Index draws slots 0 to 3 and rejects any already
 * recorded in exception, with i counting the slots used so far. Start reads the answer rows and
 * writes each one to the slot that Index returns.
 */
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

//     Script responsible for assigning value to all possible answers for the current question

public class AssignAnswer : MonoBehaviour
{
    private Text answer;
    private Button button;
    private RectTransform panel;
    private int i;
    private int x;
    private int y;
    /// <summary>
    /// -1 marks an unused entry, and only the first i entries are checked, so these starting values
    /// never block a slot.
    /// </summary>
    private int[] exception = {-1,-1,-1,-1} ;

    private SqliteCommand command;
    
    //      INDEX method to assign a index to every possible answer. 
    
    private int Index () {
    
        int ex = 1;
        x = UnityEngine.Random.Range(0,4);  
    
        for(int j = 0; j < i; j ++){
            if(exception[j] == x){
                ex = 0;
            }
        }
    
        if (ex == 1){
            exception[i] = x;            
            i ++;
            return x;
        } else {        
            // A slot that is already taken leads to a new random draw by recursion, repeated until
            // an unused one of the four comes up.
            return Index(); 
        }
    }
    
    void Start()
    {
        var connection = new SqliteConnection ("URI=file:" + Application.dataPath + "/StreamingAssets/Questions.db");
        
        panel = GetComponent<RectTransform>();

        connection.Open();
        
        command = connection.CreateCommand();

        command.CommandText = "SELECT raspuns FROM RaspunsuriInformaticaC WHERE ID = @id"; 
        command.Parameters.AddWithValue("@id", AssignQuestion.IndexC);
        
        SqliteDataReader reader = command.ExecuteReader();
        
        while(reader.Read()){

            int ind = Index();

            // ind picks the panel's child at that position, and the Text inside it becomes that
            // answer's label.
            answer = panel.transform.GetChild(ind).gameObject.GetComponentInChildren<Text>();
            answer.text = reader["raspuns"].ToString();

        }
        
        connection.Close();

    }
}
