/*
 * Wires the Buy button to the gonglve object and sets three sprites to localized names when the
 * scene starts.
 */
using UnityEngine;

public class BuyScript : MonoBehaviour {
	// Use this for initialization

    void Start()
    {
        GameObject button = GameObject.Find("Buy");//暂时不知道怎么将脚本附在这个按钮上，所以按照找上层对象按照名字生产一个对象，脚本附在上面。
        GameObject target = GameObject.Find("gonglve");//这个对象事要调用的函数
        // Wiring happens only if both objects are found.
        if (target != null && button != null)
        {
            tk2dButton btn = button.GetComponent<tk2dButton>();
            if (btn != null)
            {
                // Button messages go to gonglve, with a 0.05 second press wait.
                btn.targetObject = target;
                btn.pressedWaitTime = 0.05f;
            }
        }

        //将sprite的显示格式换成当前系统设置的格式
        GameObject buytext = GameObject.Find("buytext");
        GameObject jiage_text = GameObject.Find("jiage_text");//价格
        GameObject neirong = GameObject.Find("neirong");//内容
        
          tk2dSprite neirong_tk2dSprite=neirong.GetComponent<tk2dSprite>();
          // Each sprite is reselected in its own collection by the name getLocalizableString
          // returns for the key, so that collection must hold a sprite of that name.
          neirong_tk2dSprite.SetSprite(neirong_tk2dSprite.Collection,Globel.getLocalizableString("GL_pass_key"));

          tk2dSprite jiage_text_tk2dSprite=jiage_text.GetComponent<tk2dSprite>();
          jiage_text_tk2dSprite.SetSprite(jiage_text_tk2dSprite.Collection,Globel.getLocalizableString("GL_1yuan"));//1元

          tk2dSprite buytext_tk2dSprite=buytext.GetComponent<tk2dSprite>();
          buytext_tk2dSprite.SetSprite(buytext_tk2dSprite.Collection,Globel.getLocalizableString("GL_buy"));//购买

    }
	// Update is called once per frame
	void Update () {
	}
}
