/*
 * Posts a score to a remote highscore service and reads back its rank into the public fields.
 * PostAndGetScore signs the post with a hash over a device-derived name, score and key, and only
 * on a "done" reply starts GetScore. Both methods must run as coroutines on this MonoBehaviour.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

public class HighscorePHP : MonoBehaviour
{
    //Vars for storing result
    [HideInInspector]
    public string m_rank = string.Empty;
    [HideInInspector]
    public string m_rankCount = string.Empty;

    //Please modify this to unique game id given by the highscore service
    public string m_gameID = "YOUR_GAME_ID";
    string m_secretKey = "YOUR_SECRET_KEY";

    //urls
    string m_postScoreUrl = "http://gameinterface.scoreboard.example/highscore/postScore.php?";
    string m_getHighscoreUrl = "http://gameinterface.scoreboard.example/highscore/getHighscore.php";

    //get rank for score
    public IEnumerator GetScore(int score)
    {
        // Fields stay empty until a reply with at least two parts arrives.
        m_rank = m_rankCount = string.Empty;
        WWWForm form = new WWWForm();
        form.AddField("score", score);
        form.AddField("gameid", m_gameID);
        WWW www = new WWW(m_getHighscoreUrl, form);
        yield return www;

        if (www == null || www.text == null || www.text == string.Empty)
            yield break;

        // A reply "5-120" gives rank "5" and count "120"; without '-', both stay empty.
        string[] ranks = www.text.Split('-');
        if (ranks.Length > 1)
        {
            m_rank = ranks[0];
            m_rankCount = ranks[1];
        }
    }

    public IEnumerator PostAndGetScore(int score)
    {
        string name = Md5Sum(SystemInfo.deviceUniqueIdentifier).ToLower();
        string hash = Md5Sum(name + score + m_secretKey).ToLower();
        WWWForm form = new WWWForm();
        form.AddField("name", name);
        form.AddField("score", score);
        form.AddField("hash", hash);
        form.AddField("gameid", m_gameID);
        WWW www = new WWW(m_postScoreUrl, form);
        yield return www;

        if (www != null && www.text != null && www.text == "done")
        {
            // Started by name, so the score passes as the single argument.
            StartCoroutine("GetScore", score);
        }
    }

    //MD5 hashing
    public string Md5Sum(string input)
    {
        using MD5 md5 = MD5.Create();
        byte[] inputBytes = Encoding.ASCII.GetBytes(input);
        byte[] hash = md5.ComputeHash(inputBytes);
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            // Two uppercase hex digits per byte give 32 characters; callers lowercase them.
            sb.Append(hash[i].ToString("X2"));
        }
        return sb.ToString();
    }
}
