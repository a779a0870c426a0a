/*
 * Fills the shark encyclopedia detail screen in Start for the shark whose id is held in
 * CommonParameter.Instance.ZukanSharkView. Start fetches that shark's type data and scales each
 * status onto a slider. It then branches on GetSharkEvoCheck. When true, it loads the normal shark
 * and bait textures from Resources and picks the name and description by system language. When
 * false, it loads the "_off" textures, shows a placeholder name and hides the description. The
 * type data's ViewID indexes all four text arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shark_Zukan_Details_Main : MonoBehaviour {
    /// <summary>
    /// Receives the localized name, or the placeholder when GetSharkEvoCheck is false.
    /// </summary>
    public Text Shark_Name_Text;
    /// <summary>
    /// Holds the description; it is hidden when GetSharkEvoCheck is false, and Start overrides its
    /// layout for any non-Japanese language.
    /// </summary>
    public Text Shark_Info_Text;
    /// <summary>
    /// Shows a sprite built from the texture at the shark's Pass, or at Pass with "_off" appended.
    /// </summary>
    public Image Shark_Image;
    /// <summary>
    /// Japanese display names indexed by ViewID; this array and the three below each hold 15
    /// entries in the same order, so a new shark must be appended at the same position in all four.
    /// </summary>
    private string[] shark_name_jpn = new string[] {"ホホジロサメ", "パーリーシャーク", "ゾンビシャーク", "ツインヘッドシャーク", "マグマシャーク", "ファラオシャーク", "スペースシャーク", "ドリルシャーク", "フライデーシャーク", "ゴーストシャーク", "ポイズンシャーク", "エイリアンシャーク", "アイスシャーク", "アトミックシャーク", "デビルシャーク" };
    /// <summary>
    /// English names in the same order as shark_name_jpn; used for every system language other than
    /// Japanese.
    /// </summary>
    private string[] shark_name_eng = new string[] {"Great white shark", "Party people shark", "Zombie shark", "Twin head shark", "Magma shark", "Pharaoh shark", "Galaxy shark", "Drill shark", "Friday shark", "Ghost shark", "Poison shark", "Alien shark", "Frozen shark", "Nucleus shark", "Demon shark" };
    /// <summary>
    /// Japanese descriptions, pre-broken with embedded "\n" line breaks, while the English
    /// descriptions below carry no breaks.
    /// </summary>
    private string[] shark_info_jpn = new string[] {"サメの中でも数少ない、人間を\n食べるサメ。１かみつきで１４\nキログラムの肉塊を食いちぎる\nことができる凶悪なサメであ\nり、その凶悪さから人間に数多\nくのサメ映画を生み出させてい\nるのでござんす。",
                                                    "パリピ（パーティーピーポー）\nを襲いすぎたために、自身もパ\nリピ感が出てしまったサメ。自\n身がパリピになっても、人間を\n食べることはやめなかったよう\nでござんす。",
                                                    "一度死んで身体が腐っても、人\n間の肉を求め続けている執念の\n塊のようなサメ。噛みつかれた\n人間はなんやかんやあってゾン\nビになってしまうが、結構な量\nの肉を持って行かれるため動き\nにくそうでござんす。",
                                                    "頭が２つに増え、頭脳も２倍に\nなった優秀そうに見えるサメ。\nお互いの意見がなかなか合わな\nい事をお互い悩んでいるもの\nの、自分の意見を少しでも通し\nたい気持ちが強いので結局意見\nは合わないままでござんす。",
                                                    "地球の奥深く、マントルから生\nまれた熱血みあふれるサメ。情\n熱的な性格が空回りし、いつも\n嘲笑の的になってしまうことを\n悩んでいるので、優しくしてあ\nげて欲しいでござんす。",
                                                    "歴代の古代エジプト王の頭をか\nじる役割をしていたサメ。王は\nこのサメに頭をかじられること\nで太陽神ラーの力を得ることが\nできると信じられていたという\n話が、最近になって否定された\nようでござんす。",
                                                    "元々はアメリカ海軍が秘密裏に\n開発を進めていた、無人サメ型\n戦闘インターフェース。開発中\nにうっかりサメＡＩをインス\nトールした結果、こうなってし\nまった。宇宙に行ける。すご\nい。でござんす。",
                                                    "ドリルを鼻先に装着したサメ。\nサメとドリルを融合させること\nにより、より大きなロマンを\n人々に与えよう……そういう気\n持ちからこのサメが生まれたの\nであれば、どんなによかった事\nか。気分の産物。",
                                                    "どこかで見たことがあるような\n感じのサメ。詳しくはよく知ら\nないが、口の中にチェーンソー\nが仕込まれている。リブート…\n…？　超能力者……？　悪夢…\n…？　ちょっと何言ってるか分\nからないですね。",
                                                    "人間を食べたいという気持ち\nが、サメの魂をこの世に定着さ\nせることに成功した。霊体なの\nで壁も抜けられる。すげぇ。サ\nメである必要性を全く感じな\nい。でも、サメだから良い。そ\nういうことでござんす。",
                                                    "毒々しい物質で構成された、\n毒々しいサメ。言いたい事も言\nえ……あ、歌詞はダメだよ歌詞\nは……あの団体来ちゃうもん…\n…書けないよ……ちゃんとお金\n払えるの？　責任感を持って行\n動して下さいね？　はい。",
                                                    "地球外から来たような感じの見\nた目をしているサメ。地球外か\nら来たような感じをすごいア\nピールしてくるが、実際は東京\n都世田谷区出身である。世田谷\n区には、アルメーンの大使館が\nあります。",
                                                    "凍てつく雪山で、超古代の何か\nすごい人達によって封印されて\nいたサメ。雪の中を移動とかで\nきるし、ウォッカで乾杯するこ\nともできる。雪山にあんまり人\n間が来ないので寂しいと思って\nいるようでござんす。",
                                                    "サメ型のすごい兵器的なもの。\n中に搭載されているものは、政\n治的な発言をなるべく控えたい\n我々にとってはあまり明言した\nくないような類のもの。名前で\n分かれ。あとこいつもサメであ\nる必要性が全くない。",
                                                    "契約により、深淵から喚び出さ\nれし暗黒の力を覚醒させた鮫～\nshark～。人間達に終わりの始\nまり～最後の審判～を告げるた\nめ、その刻（とき）を奈落の底\nで待ち続けていた。……という\n設定。右ヒレが疼きがち。" };
    /// <summary>
    /// English descriptions in the same order; Start shows them in a text box with a changed font
    /// size, position and size.
    /// </summary>
    private string[] shark_info_eng = new string[] {"One of the few sharks, sharks that eat humans. It is an atrocious shark that can bite off 14 kilograms of meat block with 1 bite, and because of its viciousness, he is producing many shark movies to humans.",
                                                    "It is a shark himself who was feeling Party People because he attacked Party People too much. Even though he became a Party People, he seems to have stopped eating humans.",
                                                    "Sharks like chunks of obsession continue to pursue human flesh, even if the body goes bad once it dies. There are various bitmapped people and they become zombies, but they seem to be difficult to move because they carry a fair amount of meat.",
                                                    "The shark which seems to be excellent that the head has increased to two and the brain has also doubled. Although I am troubled with each other that each other's opinions are not quite suitable, my opinion does not fit after all because I feel strongly that I want to pass my opinion even a little.",
                                                    "Deep within the earth, sharks overflowing with hot blood born from mantle. Passionate personality is idle and I am suffering from becoming ridicule at all times, so I want you to be kind.",
                                                    "Sharks that had the role of killing the head of the ancient Egyptian king. It seems that the story that the king was believed to be able to gain the power of the sun god Ra by being sharped by this shark was recently denied.",
                                                    "Originally the US Navy secretly developed development, an unmanned shark type battle interface. As a result of inadvertently installing shark AI during development, this has happened. I can go to the universe. It is amazing.",
                                                    "A shark fitted with a drill to the nose. Let's give bigger romans to people by fusing sharks and drills .... How good it was if this shark was born from that kind of feeling. The product of the mood.",
                                                    "A shark feels like I've seen somewhere. I do not know well in detail, but a chain saw is put in my mouth. reboot……? Psychics……? A nightmare ... ...? I do not know what he is saying.",
                                                    "The desire to eat humans succeeded in establishing the soul of the shark in this world. Because it is a spirit body, the wall can escape. Great. I do not feel the need to be a shark at all. But it's good because it's a shark. That's it.",
                                                    "Poisonous sharks made of poisonous substances. You're just like poison And I just ... .... Oh, the lyrics are useless Lyrics ...... I can not write ... can you pay for it properly? Please act with sense of responsibility, do not you think? Yes.",
                                                    "A shark looking like a feeling that came from outside the earth. It really appeals like I came from outside the earth, but in fact I am from Setagaya Ward, Tokyo. Setagaya Ward has the embassy of Cameroon.",
                                                    "It is a frozen snowy mountain, a shark that was sealed by something super-ancient wonder people. You can move in the snow, and you can toast with vodka. It seems that I feel lonely because there are not many people coming to the snowy mountains.",
                                                    "It is a shark type of amazing weapons. Things that are installed inside are sort of something that we do not want to express as much as we want to refrain from political remarks as much as possible. Understand by name. There is no need for the shark to be the last one.",
                                                    "A shark that was announced by deal from the abyss and awakens the power of dark ~ shark ~. He kept waiting at the bottom of the abyss (time) to tell humans the beginning of the end - the final judgment - in order to tell. ...... setting. Right fillet tends to prick." };

    /// <summary>
    /// Slots for the shark's bait icons, filled in order from EvoDataBait; EvoDataBait must not
    /// have more entries than this array, or indexing in Start throws.
    /// </summary>
    public Image[] Bait_Image = new Image[6];

    /// <summary>
    /// One slider per status, sized by SharkStatusID.max; StatusNum must not be longer than this
    /// array, or the loop in Start indexes past it.
    /// </summary>
    public Slider[] Status_Slider = new Slider[(int)CommonParameter.SharkStatusID.max];
    // Use this for initialization
    void Start () {
        // ZukanSharkView must be set before this scene starts; it selects both this type data and
        // the GetSharkEvoCheck result below.
        CommonParameter._sharkTypeData v_sharkData = CommonParameter.GetSharkTypeData (CommonParameter.Instance.ZukanSharkView);

        for (int i = 0; i < v_sharkData.EvoDataStatus.StatusNum.Length; i++) {
            // Divides the raw status by SharkStatusMax to map it onto the slider's 0..1 range.
            float m_value = v_sharkData.EvoDataStatus.StatusNum [i] / CommonParameter.SharkStatusMax;
            // Keeps the ratio within 0..1, so a status above SharkStatusMax shows as a full bar
            // and a negative one as an empty bar.
            m_value = Mathf.Clamp01 (m_value);
            Status_Slider [i].value = m_value;
        }
        // Both branches load the same resource paths and fill the same bait slots, but the false
        // branch appends "_off" to every path and shows no real text.
        if (CommonParameter.Instance.GetSharkEvoCheck (CommonParameter.Instance.ZukanSharkView)) {
            // Pass is a path under a Resources folder; if no Texture2D is found there, the as-cast
            // yields null and reading width on the next line throws.
            Texture2D m_shark_texture = Resources.Load (v_sharkData.Pass) as Texture2D;
            // The rect covers the whole texture, and the pivot (0.5, 0.5) puts the sprite's origin
            // at its center.
            Sprite m_shark_Sprite = Sprite.Create (m_shark_texture, new Rect (0f, 0f, m_shark_texture.width, m_shark_texture.height), new Vector2 (0.5f, 0.5f));
            Shark_Image.sprite = m_shark_Sprite;

            for (int i = 0; i < v_sharkData.EvoDataBait.Length; i++) {
                // Each bait is looked up by its Id through GetBaitData, and that bait's own Pass
                // gives the icon texture.
                Texture2D m_texture = Resources.Load (CommonParameter.GetBaitData(v_sharkData.EvoDataBait[i].Id).Pass) as Texture2D;
                Sprite m_sprite = Sprite.Create (m_texture, new Rect (0f, 0f, m_texture.width, m_texture.height), new Vector2 (0.5f, 0.5f));
                Bait_Image [i].sprite = m_sprite;
                // Each filled slot is activated; slots at index EvoDataBait.Length and beyond are
                // left in whatever state the scene gave them.
                Bait_Image [i].gameObject.SetActive (true);
            }
            // Only a Japanese system language selects the Japanese arrays; every other language
            // falls through to English.
            if (Application.systemLanguage == SystemLanguage.Japanese) {
                // ViewID cast to int is the array index, so it must lie in 0..14 or the lookup
                // throws.
                Shark_Name_Text.text = shark_name_jpn[(int)v_sharkData.ViewID];
                Shark_Info_Text.text = shark_info_jpn[(int)v_sharkData.ViewID];
            } else {
                Shark_Name_Text.text = shark_name_eng[(int)v_sharkData.ViewID];
                Shark_Info_Text.text = shark_info_eng[(int)v_sharkData.ViewID];
                // Only the English branch overrides the info box's font size, anchored position
                // and size; the Japanese branch keeps the scene's values.
                Shark_Info_Text.fontSize = 28;
                Shark_Info_Text.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (518, 13.75f);
                Shark_Info_Text.GetComponent<RectTransform> ().sizeDelta = new Vector2 (512, 286);
            }
        } else {
            // Same path with "_off" appended; this variant texture must exist for every shark that
            // can be viewed before GetSharkEvoCheck turns true.
            Texture2D m_shark_texture = Resources.Load (v_sharkData.Pass + "_off") as Texture2D;
            Sprite m_shark_Sprite = Sprite.Create (m_shark_texture, new Rect (0f, 0f, m_shark_texture.width, m_shark_texture.height), new Vector2 (0.5f, 0.5f));
            Shark_Image.sprite = m_shark_Sprite;

            for (int i = 0; i < v_sharkData.EvoDataBait.Length; i++) {
                // Bait icons also switch to their "_off" variants, yet each slot up to the bait
                // count is still activated, so bait slots appear in both branches.
                Texture2D m_texture = Resources.Load (CommonParameter.GetBaitData (v_sharkData.EvoDataBait [i].Id).Pass + "_off") as Texture2D;
                Sprite m_sprite = Sprite.Create (m_texture, new Rect (0f, 0f, m_texture.width, m_texture.height), new Vector2 (0.5f, 0.5f));
                Bait_Image [i].sprite = m_sprite;
                Bait_Image [i].gameObject.SetActive (true);
            }
            // The placeholder replaces the name in every language, and the description object is
            // hidden rather than filled, so this branch needs no language check.
            Shark_Name_Text.text = "？？？？？";
            Shark_Info_Text.gameObject.SetActive (false);
        }
    }
	
	// Update is called once per frame
	void Update () {
	   
	}
}
