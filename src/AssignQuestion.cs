using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;

//      Script responsible for assigning question values at the beggining of each game move.

public class AssignQuestion : MonoBehaviour
{
    private Text question;
    
    //      Overall index of all questions plus variables for database connection

    public static int IndexC;                              
    private SqliteCommand command;
    private SqliteDataReader reader;
    
    /// <summary>
    /// Runs in Awake so IndexC is set before the answer scripts read it in their Start methods.
    /// </summary>
    void Awake(){
    
        // Random.Range with ints excludes the upper bound, so IDs 0 to 99 are possible; every one
        // of them needs a question row.
        IndexC = UnityEngine.Random.Range(0,100);       // choose the question for this move
    
        question = GetComponent<Text>();

        var connection = new SqliteConnection ("URI=file:" + Application.dataPath + "/StreamingAssets/Questions.db");
        
        connection.Open();

        command = connection.CreateCommand();

        command.CommandText =   "SELECT Intrebare FROM InformaticaC WHERE ID = @id" ;
        command.Parameters.AddWithValue("@id", IndexC);

        question.text = command.ExecuteScalar().ToString();

        connection.Close();
    }
}
