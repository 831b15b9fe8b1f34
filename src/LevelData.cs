/*
 * Holds a level's objective text, score, kill count and kill target.
 */
using UnityEngine;

public class LevelData : MonoBehaviour
{
	public string m_levelObjectiveMessage;
	public int m_score;
	public int m_zombiesKilled;
	public int m_zombiesToKill;
}
