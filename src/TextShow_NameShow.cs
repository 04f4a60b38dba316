/*
 * Runs a scripted dialogue in which textscript holds entries of three lines each: a speaker name,
 * the spoken text and a code line that places and dresses the two portraits LiHui1 and LiHui2.
 * Start splits the script, fills the lookup arrays and shows entry 1. Each NextLine call splits it
 * again, advances Line and shows the next entry the same way. The code line is read in groups of
 * three characters: a or b picks the portrait, a symbol picks one of five x positions on a shared
 * y of -540, and a digit from 1 to 4 picks its sprite.
 */
using UnityEngine;
public class TextShow_NameShow : MonoBehaviour
{


    // Use this for initialization
    private void Start()
    {
        textscript = "榎本\n哇，进入游戏了！！点击屏幕任意位置显示下一句话=_=\na!2b%2\n" //1
+ "榎本\n先自我介绍一下，榎本----左边的这位美女是也~\na@1b%2\n" //2
+ "广崎\n我是广崎----右边这位帅哥~\na@1b$1\n" //3
+ "榎本\n今天由我们俩来为大家介绍这个游戏\na@3b$2\n" //4
+ "广崎\n这是一个文字游戏\na@2b$3\n" //5
+ "榎本\n由背景，人物立绘，cg，配音，bgm，文本对话组成\na@1b$2\n" //6
+ "广崎\n以第一人称代入主角的方式...\na@2b$3\n" //7
+ "榎本\n体验到一个精彩的故事！！！\na#1b$2\n" //8
+ "广崎\n那个......实际上呢？\na@2b$4\n" //9
+ "榎本\n...是很复杂的工作啊...\na#4b%2\n" //10
+ "榎本\n不仅仅是编个程序...还有剧本啊，人物立绘啊，人物设定啊，等等\na#3b%4\n" //11
+ "榎本\n人物说的话还要配音55555\na#4b%4\n" //12
+ "广崎\n有点复杂诶\na!2b#3\n" //13
+ "广崎\n大概就像一个综合的舞台艺术，放到电脑屏幕上了吧？\na!2b#1\n" //14
+ "榎本\n好像很有趣的样子耶...\na@1b#2\n" //15
+ "广崎\n介绍就到这里了\na@2b$3\n" //16
+ "广崎\n接下来要开始游戏了吗？？？\na!2b#1\n" //17
+ "榎本\n不不不！！！\na@3b$2\n" //18
+ "榎本\n实际上...因为游戏还没有剧本...\na@4b$2\n" //19
+ "广崎\n现在的背景立绘什么的...都是照搬其他游戏的...emmmmmm\na@2b$4\n" //20
+ "榎本\n所以啊！作者一个人也完成不了那么多东西...\na@3b$2\n" //21
+ "广崎\n需要一些志同道合的小伙伴来一起帮忙\na@2b$3\n" //22
+ "榎本\n总之就是这样！\na#3b$2\n" //23
+ "广崎\n剧本方面可以做恋爱的，科幻的，战斗的，日常的，会不会有人来写才是问题，，，，\na@2b#4\n" //24
+ "榎本\n人物立绘还有cg什么的要会用电脑画人物，难度一下子提高好多\na@3b$2\n" //25
+ "广崎\n背景什么的可以去实地取景然后后期处理一下\na@1b$2\n" //26
+ "榎本\n音乐这个...好麻烦啊...要做出很多不同风格的bgm来配合不同的场景大概5-10个曲子\na@4b$1\n" //27
+ "广崎\n这么一来是不是也要有片头曲和片尾曲什么的...\na@2b$4\n" //28
+ "榎本\n这工作量突然太大了有木有！！！！\na@3b$4\n" //29
+ "广崎\n配音也是个难题吧，，，，做个哑巴游戏真的无法认同啊！！\na@2b$4\n" //30
+ "榎本\n就酱吧。。。\na@1b$1\n" //31
+ "榎本\n这是最后一句话=_=\na#3\n" //32
+ "榎本\n(说完就可以去开庆功宴了！)\na#1\n" //33
+ "广崎\n(说到底还只是刚刚开始。。。)\nb#1\n" //34
+ "榎本\n(万一作者做不下去吹了怎么办)\na#4\n" //35
+ "广崎\n(我也有同样的预感！)\nb#4\n" //36
+ "广&榎\n<<<<<<<<程序测试完毕>>>>>>>>恭喜恭喜\na@1b$1\n"; //37

        // The script ends with '\n', so the split yields one trailing empty string: 37 entries
        // give 112 elements, with indices 0 to 110 holding the entries.
        string[] allRecord = textscript.Split('\n');//会返回一个string数组,根据'\n'截断textscript,每个string对应一行内容
        // Index 0 stays unused, so that SPRT[1..4] are a1..a4 and SPRT[5..8] are b1..b4, matching
        // the 4 * (lookLi - 1) + digit lookup.
        SPRT[1] = a1; SPRT[2] = a2; SPRT[3] = a3; SPRT[4] = a4;
        SPRT[5] = b1; SPRT[6] = b2; SPRT[7] = b3; SPRT[8] = b4;
        TXT1 = TextWhite.GetComponent<UnityEngine.UI.Text>();
        TXT2 = TextBlack.GetComponent<UnityEngine.UI.Text>();
        TXTn = TextName.GetComponent<UnityEngine.UI.Text>();
        // Slot 0 of RectTran and LiHuiImg stays empty; slots 1 and 2 match the lookLi values set
        // by 'a' and 'b'.
        RectTran[1] = LiHui1.GetComponent<RectTransform>();
        RectTran[2] = LiHui2.GetComponent<RectTransform>();
        LiHuiImg[1] = LiHui1.GetComponent<UnityEngine.UI.Image>();
        LiHuiImg[2] = LiHui2.GetComponent<UnityEngine.UI.Image>();

        string line = allRecord[0];
        TXTn.text = line;
        line = allRecord[1];
        TXT1.text = "第1行：" + line;
        TXT2.text = "第1行：" + line;
        line = allRecord[2];

        // Both portraits are hidden first, so a code line that names only one, such as a#3, leaves
        // the other hidden.
        LiHui1.SetActive(false);
        LiHui2.SetActive(false);
        // look tracks which character of the current triple is expected: 1 for the portrait
        // letter, 2 for the position symbol, 3 for the sprite digit.
        int look = 1;
        int lookLi = 0;
        foreach (char c in line)
        {
            if (look == 1)
            {
                switch (c)
                {
                    case 'a': LiHui1.SetActive(true); lookLi = 1; break;
                    case 'b': LiHui2.SetActive(true);lookLi = 2; break;
                }
                look = 2;
            }
            else if (look == 2)
            {
               switch (c)
                {
                    // From ! to % the x positions run -705, -350, 0, 350 and 705, left to right;
                    // for entry 1, a!2 puts LiHui1 at (-705, -540).
                    case '!': RectTran[lookLi].anchoredPosition = new Vector2(-705, -540);break;
                    case '@': RectTran[lookLi].anchoredPosition = new Vector2(-350, -540);break;
                    case '#': RectTran[lookLi].anchoredPosition = new Vector2(0, -540);break;
                    case '$': RectTran[lookLi].anchoredPosition = new Vector2(350, -540);break;
                    case '%': RectTran[lookLi].anchoredPosition = new Vector2(705, -540);break;
                }
                look = 3;
            }
            else if (look == 3)
            {
                // c - '0' turns the digit character into its value; for b3, 4 * (2 - 1) + 3 = 7,
                // which is b3 in SPRT.
                LiHuiImg[lookLi].sprite = SPRT[4 * (lookLi - 1) + c - '0'];
                look = 1;
                lookLi = 0;
            }
        }

        

    }
    private string textscript;
    public Sprite a1; public Sprite a2; public Sprite a3; public Sprite a4;
    public Sprite b1; public Sprite b2; public Sprite b3; public Sprite b4;
    public GameObject LiHui1;
    public GameObject LiHui2;
    public GameObject TextWhite;
    public GameObject TextBlack;
    public GameObject TextName;
    UnityEngine.UI.Text TXT1;
    UnityEngine.UI.Text TXT2;
    UnityEngine.UI.Text TXTn;
    private Sprite[] SPRT = new Sprite[9];
    /// <summary>
    /// Line is the 1-based number of the entry on screen; Start shows entry 1 without reading it,
    /// and NextLine raises it before each show.
    /// </summary>
    public int Line = 1;
    RectTransform[] RectTran = new RectTransform[3];
    UnityEngine.UI.Image[] LiHuiImg = new UnityEngine.UI.Image[3];
	
    // Update is called once per frame
    void Update () {

    }

    public void NextLine()   //移到下一行
    {
        string[] allRecord = textscript.Split('\n');//会返回一个string数组,根据'\n'截断textscript,每个string对应一行内容
        // After the last entry there is no next code line, so the last entry stays on screen.
        if (Line * 3 + 2 >= allRecord.Length) return;
        Line++;

        // Entry Line starts at index (Line - 1) * 3, so moving from entry 1 to entry 2 reads
        // indices 3, 4 and 5 for name, text and code.
        string line = allRecord[(Line - 1) * 3];
        TXTn.text = line;
        line = allRecord[(Line - 1) * 3 + 1];
        TXT1.text = "第" + Line + "行：" + line;
        TXT2.text = "第" + Line + "行：" + line;
        line = allRecord[(Line - 1) * 3 + 2];

        LiHui1.SetActive(false);
        LiHui2.SetActive(false);
        int look = 1;
        int lookLi = 0;
        foreach (char c in line)
        {
            if (look == 1)
            {
                switch (c)
                {
                    case 'a': LiHui1.SetActive(true); lookLi = 1; break;
                    case 'b': LiHui2.SetActive(true); lookLi = 2; break;
                }
                look = 2;
            }
            else if (look == 2)
            {
                switch (c)
                {
                    case '!': RectTran[lookLi].anchoredPosition = new Vector2(-705, -540); break;
                    case '@': RectTran[lookLi].anchoredPosition = new Vector2(-350, -540); break;
                    case '#': RectTran[lookLi].anchoredPosition = new Vector2(0, -540); break;
                    case '$': RectTran[lookLi].anchoredPosition = new Vector2(350, -540); break;
                    case '%': RectTran[lookLi].anchoredPosition = new Vector2(705, -540); break;
                }
                look = 3;
            }
            else if (look == 3)
            {
                // For lookLi 1 and digit '2' the index is 4 * 0 + 2 = 2, so LiHui1 gets a2.
                LiHuiImg[lookLi].sprite = SPRT[4 * (lookLi - 1) + c - '0'];
                look = 1;
                lookLi = 0;
            }
        }

    }
}
