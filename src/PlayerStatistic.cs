/*
 * Holds inspector-tunable health, mana limits and a reload time as serialized fields; Start and
 * Update are empty.
 */
using UnityEngine;

public class PlayerStatistic : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }

    [SerializeField] private int healthPlayer = 2;
    [SerializeField] private int manaMax = 10;
    [SerializeField] private int manaCur = 10;
    [SerializeField] private float reloadTimeDamag = 0.5f;
}
