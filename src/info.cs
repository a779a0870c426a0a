/*
 * Fills a shark status screen from the shared CommonParameter singleton. Start sets the shark
 * sprite, type name, bait names and counts, dims the locations that cannot be dispatched to, and
 * sets the status sliders. Each frame, Update refreshes the shark name and calls UpdateTimeSpan.
 * UpdateTimeSpan turns the remaining hunger and life time into gauge fills and picks a message for
 * each by level and system language.
 */
using UnityEngine;
using UnityEngine.UI;

public class info : MonoBehaviour
{
    public Text onaka;
    public Text jyumyou;
    public Text joutaiText_info001;
    public Text shark_name_text;

    public Image hungryTimeImage;
    public Image lifeTimeImage;

    /// <summary>
    /// Indexed by the SharkViewID value, so every view ID in use must be below this array's length.
    /// </summary>
    public Sprite[] sharkSprite = new Sprite[15];
    public Text[] esaNameText = new Text[(int)CommonParameter.EsaID.max];
    public Text[] esaCountText = new Text[(int)CommonParameter.EsaID.max];
    public Image[] dispatchPlace = new Image[7];
    public Slider[] parameterSlider = new Slider[(int)CommonParameter.SharkStatusID.max];
    // Use this for initialization
    void Start()
    {
        //サメの画像設定
        CommonParameter.SharkViewID _sharkID = CommonParameter.Instance.SharkView;
        Image _sharkImage = this.gameObject.GetComponent<Image>();
        _sharkImage.sprite = sharkSprite[(int)_sharkID];
        joutaiText_info001.text = CommonParameter.GetSharkTypeData(_sharkID).SharkTypeName;
        //餌の数を表示
        for (int i = 0; i < esaNameText.Length && i <(int)CommonParameter.EsaID.max; i++)
        {
            esaNameText[i].text = CommonParameter.GetBaitData((CommonParameter.EsaID)i).Name;
            esaCountText[i].text = "x" + CommonParameter.Instance.GetEsaEvoCount((CommonParameter.EsaID)i).ToString();
        }

        for(int i=0;i<7;i++)
        {
            // Index i maps to the single location bit 1<<i, so the seven entries cover bits 0 to
            // 6. A location that cannot be dispatched to is drawn at half alpha.
            if(!CommonParameter.Instance.CanHaken((CommonParameter.LocationID)(1<<i)))
            {
                dispatchPlace[i].color = new Color(1, 1, 1, 0.5f);
            }
        }
        //0.0f~1.0f
        for (CommonParameter.SharkStatusID i = CommonParameter.SharkStatusID.Fierce; i < CommonParameter.SharkStatusID.max; i++)
        {
            // Each status is scaled by SharkStatusMax to give the slider value.
            float _level = CommonParameter.Instance.GetSharkStatus(i)/CommonParameter.SharkStatusMax;
            Mathf.Clamp01(_level);
            parameterSlider[(int)i].value = _level;
        }

        UpdateTimeSpan();
    }

    // Update is called once per frame
    void Update()
    {
        string _name = CommonParameter.Instance.SharkName;
        shark_name_text.text = _name;

        UpdateTimeSpan();
    }
    
    private void UpdateTimeSpan()
    {
        System.DateTime _Now = System.DateTime.Now;
        System.TimeSpan _hungryTimeSpan = CommonParameter.Instance.HungryTime - _Now;
        System.TimeSpan _lifeTimeSpan = CommonParameter.Instance.LifeTime - _Now;
        {
            // Each fill is remaining time divided by the shark type's full span, clamped to 0..1.
            // With 3 hours left of a 12 hour span the gauge is 0.25; once the time has passed, the
            // negative ratio clamps to 0.
            float _timeLevel = (float)_hungryTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).HungryTimeSpan.Ticks;
            _timeLevel = Mathf.Clamp01(_timeLevel);
            hungryTimeImage.fillAmount = _timeLevel;

            float _lifeTimeLevel = (float)_lifeTimeSpan.Ticks / (float)CommonParameter.GetSharkTypeData(CommonParameter.Instance.SharkView).LifeTimeSpan.Ticks;
            _lifeTimeLevel = Mathf.Clamp01(_lifeTimeLevel);
            lifeTimeImage.fillAmount = _lifeTimeLevel;
        }

        // The message tables are rebuilt on every call, so every frame, and both languages use the
        // same level order.
        string[] hungryMessageLevel =
            {
            "おなか：まんぷく",
            "おなか：ややすいている",
            "おなか：とてもすいている",
            "おなか：そろそろ餓死する",
            "水槽を見に行ってみろよ…もう…"
        };

        string[] hungryMessageEngLevel =
{
            "Stomach: Full",
            "Stomach: Somewhat vacant",
            "Stomach: Very hungry",
            "Stomach: Shark will soon starve to death",
            "Try going to see a fish tank ... now ..."
        };

        string[] lifeMessageLevel =
        {
            "じゅみょう：ピチピチ",
            "じゅみょう：大人の階段を昇っている",
            "じゅみょう：お肌の曲がり角を迎えている",
            "じゅみょう：死を受け入れる準備を始めている",
            "じゅみょう：死を覚悟している"
        };

        string[] lifeMessageEngLevel =
        {
            "Longevity: Young",
            "Longevity: Ascending the adult stairs",
            "Longevity: Skin is getting aged",
            "Longevity: Preparing to accept death",
            "Longevity: Prepared for death"
        };

        if (Application.systemLanguage == SystemLanguage.Japanese)
        {
            // HungryLevel and LifeLevel index five-entry tables, so they must stay within 0 to 4.
            onaka.text = hungryMessageLevel[CommonParameter.Instance.HungryLevel];
            jyumyou.text = lifeMessageLevel[CommonParameter.Instance.LifeLevel];
        }
        else
        {
            onaka.text = hungryMessageEngLevel[CommonParameter.Instance.HungryLevel];
            jyumyou.text = lifeMessageEngLevel[CommonParameter.Instance.LifeLevel];
        }
    }

}
