/*
 * Defines the Inventory and Item assets and a component that adds or removes one of two Item
 * references in an Inventory's list, then has 管理装备 rebuild its slots. The list lives on the asset,
 * so every holder of that Inventory sees the change.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "装备", menuName = "装备/装备列表")]
public class Inventory : ScriptableObject
{
    public List<Item> liemlist = new List<Item>();
}
[CreateAssetMenu(fileName = "装备", menuName = "装备/创建装备")]
public class Item : ScriptableObject
{
    public string 装备名字;
    public int 装备数量;
    public string 装备描述;
}
public class ltemOW : MonoBehaviour
{

    public Item 装备;
    public Item 装备1;
    public Inventory 装备列表;
    public void 生成装备()
    {
        // Adds at most one item per call: 装备 first, then 装备1 once 装备 is present; with both present
        // nothing changes.
        if (装备列表.liemlist.Contains(装备) == false)
        {
            装备列表.liemlist.Add(装备);
        }
        else
        {
            if (装备列表.liemlist.Contains(装备1) == false)
            {
                装备列表.liemlist.Add(装备1);
            }
        }
        管理装备.生成装备位();
    }
    public void 删除()
    {
        // Removal follows the same order, 装备 before 装备1.
        if (装备列表.liemlist.Contains(装备))
        {
            装备列表.liemlist.Remove(装备);
        }
        else
        {
            if (装备列表.liemlist.Contains(装备1))
            {
                装备列表.liemlist.Remove(装备1);
            }
        }
        管理装备.生成装备位();
    }
}
