/*
 * Rebuilds a row of slot objects under 装备位 from the shared Inventory asset when enabled or when
 * other code calls 生成装备位. One instance is kept in the private static sc, which the static methods
 * rely on.
 */
using UnityEngine;
using UnityEngine.UI;

public class 管理装备 : MonoBehaviour
{
    private static 管理装备 sc;
    //生成装备
    public Inventory 装备列表;//装备物体列表
    public GameObject 装备位;
    public slot slotpf;
    public Text 装备详情;

    private void Awake()
    {
        // A second copy removes only this component, leaving the first as sc.
        if (sc != null)
        {
            Destroy(this);
            return;
        }
        sc = this;
    }
    private void OnEnable()
    {  
        生成装备位();
    }
    public static void 生成(Item item)
    {
        slot newitem = Instantiate(sc.slotpf, sc.装备位.transform.position, Quaternion.identity);
        newitem.gameObject.transform.SetParent(sc.装备位.transform);

        newitem.更新 = item;
        newitem.数量.text = item.装备数量.ToString();
    }
    public static void 生成装备位()
    {
        // Destroy is deferred to the end of the frame, so childCount stays fixed during this loop
        // and the slots added below survive.
        for (int i = 0; i < sc.装备位.transform.childCount; i++)
        {
            if (sc.装备位.transform.childCount == 0)
            {
                break;
            }
            Destroy(sc.装备位.transform.GetChild(i).gameObject);
        }
        for (int i = 0; i < sc.装备列表.liemlist.Count; i++)
        {
            生成(sc.装备列表.liemlist[i]);
        }
    }
}
