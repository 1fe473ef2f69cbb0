/*
 * Pairs an Item with the Text that 管理装备.生成 fills with its 装备数量.
 */
using UnityEngine;
using UnityEngine.UI;

public class slot : MonoBehaviour
{
    public Item 更新;
    public Text 数量;
}
