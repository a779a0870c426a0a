/*
 * Shows a line of text about the current shark and swaps it on a timer driven by the text's
 * Animator. Update watches layer 0 for the textAnim_stay state finishing, counts those finishes,
 * and on every second one calls LotteryText to draw a random line for
 * CommonParameter.Instance.SharkView in Japanese or English, then replays textAnim_entry. Pat and
 * PatEnough overwrite the text with a fixed reaction and reset the shared counter, so a reaction
 * stays up for two finishes before a random line replaces it.
 */
using UnityEngine;
using UnityEngine.UI;

public class StateText : MonoBehaviour
{
	/// <summary>
	/// Public for the Inspector, but Awake overwrites it with the Animator on this same GameObject,
	/// so that component must be present or Update has nothing to read.
	/// </summary>
	public Animator animator;

	/// <summary>
	/// Cached in Awake; every write to the visible line goes through this component.
	/// </summary>
	Text text;

	/// <summary>
	/// Number of textAnim_stay finishes since the text last changed; it goes back to 0 when it
	/// reaches changeCount, and Pat and PatEnough also reset it.
	/// </summary>
	int count;

	/// <summary>
	/// Finishes needed per text change; with 2, the first finish only replays the entry animation
	/// and the second also draws a new line.
	/// </summary>
	private int changeCount = 2;

	/// <summary>
	/// Runs before Start, so text is cached by the time Start calls LotteryText; it also sets the
	/// font size once for the session.
	/// </summary>
	private void Awake()
	{
		text = GetComponent<Text>();
		animator = GetComponent<Animator>();

		count = 0;

		// Every language other than Japanese gets a 24-point font, the same split that picks the
		// English arrays below; Japanese keeps the size set on the Text component.
		if(Application.systemLanguage != SystemLanguage.Japanese)
		{
			text.fontSize = 24;
		}
	}

	void Start()
	{
		// Fills the label with a random line straight away, instead of leaving it unchanged until
		// two animation cycles have finished.
		LotteryText();
	}


	/// <summary>
	/// Drives the text rotation from the animator's state each frame instead of from a timer of its
	/// own, so the change rate follows the clip length.
	/// </summary>
	void Update()
	{
		// fullPathHash identifies the state by layer and name, so this branch only runs while
		// layer 0 is in Base Layer.textAnim_stay; in textAnim_entry or any other state nothing is
		// counted.
		if (animator.GetCurrentAnimatorStateInfo(0).fullPathHash == Animator.StringToHash("Base Layer.textAnim_stay"))
		{
			// normalizedTime reaches 1.0 once one pass of the state's clip has played, so this
			// counts a finished pass, not a frame.
			if(animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
			{
				count++;

				// Trace with changeCount 2: first finish makes count 1, no change; second finish
				// makes count 2, resets it to 0 and draws a new line.
				if(changeCount <= count)
				{
					count = 0;
					LotteryText();
				}


				// Replaying textAnim_entry on every finish, whether or not the text changed, moves
				// layer 0 out of the stay state, so the next frame does not count the same finish
				// again and the cycle starts over.
				animator.Play("textAnim_entry");
			}
			
		}
	}


	/// <summary>
	/// Replaces the label with a fixed pleased reaction using the current SharkName; resetting
	/// count gives the message two full stay-state finishes before Update draws a random line over
	/// it.
	/// </summary>
	public void Pat()
	{
		count = 0;
		string sharkName = CommonParameter.Instance.SharkName;

		if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			text.text = sharkName + "は頭をなでられて喜んでいます。";
		}
		else
		{
			text.text = sharkName + " is pleased to be stroked.";
		}
	}

	/// <summary>
	/// Same timing as Pat, but shows the had-enough reaction; only the system language chooses
	/// between the two fixed strings.
	/// </summary>
	public void PatEnough()
	{
		count = 0;
		string sharkName = CommonParameter.Instance.SharkName;

		if (Application.systemLanguage == SystemLanguage.Japanese)
		{
			text.text = sharkName + "は「もうええやろ…」と思っています。";
		}
		else
		{
			text.text = sharkName + " thinks he has had enough.";
		}
		
	}

	/// <summary>
	/// Chooses a string array by CommonParameter.Instance.SharkView and system language, picks one
	/// element uniformly, and swaps every [name] tag for the current SharkName. It reads SharkView,
	/// not the ZukanSharkView value that Shark_Zukan_Contents sets.
	/// </summary>
	public void LotteryText()
	{
		string sharkName = CommonParameter.Instance.SharkName;

		string[] textLists;

		// Each case from shark000 to shark014 builds its arrays fresh on every call; a Japanese
		// system language takes the first array, every other language the second.
		switch (CommonParameter.Instance.SharkView)
		{
			// shark000 has 8 lines in each language, so Random.Range(0, 8) below yields an index
			// from 0 to 7, each with chance 1/8.
			case CommonParameter.SharkViewID.shark000:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は故郷に残してきた妻と息子を思い出しています。",
					"[name]はかつて、トランプタワーに住んでいたことがあります。",
					"[name]は早く人間を食べたい。",
					"[name]は浅草を観光したいと思っています。",
					"[name]の気持ちになって考えたことはありますか？",
					"[name]はFacebookのいいねが少ない事に腹を立てています。",
					"[name]の歯は、毎日生え替わります。",
					"[name]はごきげんです。"
					};
				}
				else
				{
					// One entry here holds [name] twice; the Replace call below substitutes both,
					// so a SharkName such as Rex appears in each place.
					textLists = new string[]
					{
					"[name] reminds me of my wife and son left in my hometown.",
					"[name] lives in the trump tower.",
					"[name] wants to eat humans soon.",
					"[name] wants to see Asakusa.",
					"Have you thought about feeling [name] ?",
					"[name] is angry that [name] has few Facebook's good ideas.",
					"The [name] teeth replace each day.",
					"[name] is cheerful.",
					};
				}
				break;

			// 8 lines per language; one line in each array carries no [name] tag, so Replace
			// leaves it unchanged and the shark name never appears in it.
			case CommonParameter.SharkViewID.shark001:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は「ｳｪｰｲ!ｳｪｰｲ!」と言いたそうにしています。",
					"[name]はEDMを聴きたがっています。",
					"[name]は自分の事を「ベズ」と呼んでほしいそうです。",
					"[name]は朝までテキーラで飲み明かす構えです。",
					"[name]はあなたの家にクラブの知人を招こうとしています。",
					"[name]はワンチャンあると思っています。",
					"ｲｴｰ!ｻﾀﾃﾞｰﾅｲﾄｲｴｪｰ!!",
					"[name]はサングラスを光らせたいと思っています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is said to have said \"WAY! WAY!\"",
					"[name] wants to listen to EDM.",
					"[name] seems to want you to call yourself 'Bez'.",
					"[name] is a stance to drink with tequila until morning.",
					"[name] is trying to invite an acquaintance of a club to your house.",
					"[name] will be called a woman today.",
					"Yeah! Saturday Night Yeah !!",
					"[name] wants to shine sunglasses.",
				};
				}
				break;

			// 8 lines per language, each with exactly one tag, so every result contains the shark
			// name once.
			case CommonParameter.SharkViewID.shark002:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、ゾンビである必要性について考えようとしていますが、脳が腐っています。",
					"[name]は、素早く動くゾンビに対して肯定的です。",
					"[name]は、「絶対にここを動かないからな！」という台詞を聞き逃しません。",
					"[name]は、生肉が好きです。",
					"[name]の弱点は、頭です。",
					"[name]は明日、雨が降りそうな気がしています。傘を持ち歩きましょう。",
					"[name]はもう少し、照明を落として欲しいそうです。",
					"[name]は、余生を穏やかに過ごしたいと思っています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is trying to think about the necessity of being a zombie, but the brain is rotten.",
					"[name] is positive for fast moving zombies.",
					"[name] does not miss the line \"I will never move here!\"",
					"[name] likes raw meat.",
					"The weak point of  [name] is head.",
					"[name] seems to be raining tomorrow. Let's carry an umbrella with you.",
					"[name] seems to want you to turn off the light a little more.",
					"[name] he'd likes to spend my rest of my life gently.",
					};
				}
				break;

			// 8 lines per language; the first entry in both arrays uses [name] twice, once at the
			// start and once at the end, and both are replaced.
			case CommonParameter.SharkViewID.shark003:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]たちは、どちらが本当の[name]かで揉めています。",
					"[name]たちは、どちらが人間の頭を食べるかで揉めています。",
					"[name]たちは、今年のグラミー賞を誰が取るかで揉めています。",
					"[name]たちは、今晩のディナーのメニューで揉めています。",
					"[name]たちは、女性の胸は大きいべきかどうかで揉めています。",
					"[name]たちは、民主党と共和党、どちらがリーダーシップを取るべきかで揉めています。",
					"[name]たちは、なぜ揉めているのか自分たちにも思い出せません。",
					"[name]たちは、ごきげんです。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] et al. Are talking about which is the real [name].",
					"[name] et al. Are talking about which one eats the human head.",
					"The [name] are and others are talking about who will take the Grammy award this year.",
					"[name] et al. Are talking about the menu of dinner tonight.",
					"[name] and others are talking about whether women's breasts should be big or not.",
					"[name] and others are talking about which of the Democratic Party and the Republican Party should take leadership.",
					"[name] et al. Can not remember why they are rubbing themselves.",
					"[name] et al. Are cheerful.",
					};
				}
				break;

			// 8 lines per language; two English entries repeat the tag, and both copies are
			// swapped by the single Replace call.
			case CommonParameter.SharkViewID.shark004:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、肌寒さは季節のせいだと思い込んでいます。",
					"[name]は、なぜ水槽に入れられているのか、疑問に思っています。",
					"[name]は、身体が固まらないか、不安に思っています。",
					"[name]は、食べた肉がウエルダンになってしまう事について、悲しく思っています。",
					"[name]は、火山噴火についての危険性を訴えようとしています。",
					"[name]は、自分の体温が測れない事について悩んでいます。",
					"[name]は、熱しやすく冷めやすいタイプのサメです。",
					"[name]は、溶岩ヨガに少し興味を持っています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is convinced that chilliness is due to the season.",
					"[name] is wondering why [name] is in a tank.",
					"[name] I am worried whether my body will not be solid.",
					"[name] I am sad about the fact that the meat that I ate became a weldon.",
					"[name] is trying to appease the danger of volcanic eruption.",
					"[name] is troubled about [name] that I can not measure my temperature.",
					"[name] is a type of shark that is easy to heat and cool.",
					"[name] is a bit interested in lava yoga.",
					};
				}
				break;

			// From this case on, every case has 9 lines per language, so Random.Range(0, 9) gives
			// indices 0 to 8, each with chance 1/9.
			case CommonParameter.SharkViewID.shark005:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、ナイル川のたまものです。",
					"[name]は、自分がアヌビス神の生まれ変わりだと信じています。",
					"[name]は、スフィンクスの目線の先にあるものをどうにかしたいと考えています。",
					"[name]は、おにぎりを見ると親近感がわきます。",
					"ツタンカーメン王の墓を暴いた調査隊は、[name]によって処分されました。",
					"ピラミッドと宇宙人は関係ないと、[name]は言っています。",
					"[name]の祖先は、クフ王の飲み友達でした。",
					"[name]は、腰に巻くタイプの女子の水着の名前が思い出せなくてイライラしています。",
					"[name]は、フリーズドライ製法で作られたカップ麺が好きです。",
					};
				}
				else
				{
					// Several entries place the tag mid-sentence rather than first; the
					// substitution does not depend on position.
					textLists = new string[]
					{
					"[name] is the stuff of the Nile.",
					"[name] believes that you are a reincarnation of Anubis God.",
					"[name] wants to manage what is in front of Sphinx 's eyes.",
					"[name] When you see rice balls, you get a feeling of familiarity.",
					"The investigation team who revealed the tomb of King Tutankhamen was disposed of by  [name].",
					"The pyramid and the alien have nothing to do,  [name] says.",
					"The ancestor of [name] was a drinking friend of King Kufu.",
					"[name] I am irritated because I can not remember the name of a swimsuit of a girl who wraps around her waist.",
					"[name] likes cup noodles made with Freeze Drying recipe.",
					};
				}
				break;

			// 9 lines per language, each with exactly one tag.
			case CommonParameter.SharkViewID.shark006:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、宇宙の放射線の方がヤバイ、と言いたそうな目でこちらを見ています。",
					"[name]でも、ブラックホールに入るのはキツイそうです。",
					"[name]は、人間が暗黒物質だと思っているものの正体を知っているそうです。",
					"[name]は、国際宇宙ステーションにいる人間をどのように食べようか考えています。",
					"[name]は、Pファンクを好んで聴いています。",
					"[name]は、80年代の雰囲気が好きです。",
					"[name]は、普段はマイアミでトロピカルカクテルを飲みながら、のんびり過ごしています。",
					"[name]は、UFOを信じていません。",
					"[name]は、こんな身体になっても人間を食べるのが好きだそうです。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is watching here with the eyes that it said that radiation in the universe was bad.",
					"Even [name], he seems to be hard to get into the black hole.",
					"It seems that [name] knows the identity of what people think is a dark matter.",
					"[name] is thinking about how to eat human beings at the International Space Station.",
					"[name] likes P funk, listening.",
					"[name]likes the atmosphere of the 80's.",
					"Normally  [name] is having a tropical cocktail in Miami and he is relaxing.",
					"[name] does not believe in UFOs.",
					"It seems that [name] likes to eat humans even though it becomes such a body.",
					};
				}
				break;

			// 9 lines per language; in both arrays every entry starts with the tag.
			case CommonParameter.SharkViewID.shark007:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、自分のドリルで目を回しています。",
					"[name]は、目に岩が入るのであまりドリルを使いたくはありません。",
					"[name]は、アラブ諸国で数々の石油を掘り当てた実績があります。",
					"[name]は、胴体が決して回転しないようになっています。",
					"[name]は、回転寿司の中では白身の軍艦巻きが好きです。",
					"[name]は、常にPDCAサイクルを回し続けることを心がけています。",
					"[name]は、ファストフード店の回転率に対して、意見があるそうです。",
					"[name]は、過去に歯医者を目指していましたが、サメであるためにその夢を諦めました。",
					"[name]は、ライブ会場のサークルモッシュは危険だと訴えています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is turning his eyes with his drill.",
					"[name] I do not want to use drills much because rocks enter the eyes.",
					"[name] has a track record of digging a number of oils in Arab countries.",
					"[name] is such that the body never rotates.",
					"[name] likes war ship winding of white fish among turning sushi.",
					"[name] is always trying to keep turning the PCDA cycle.",
					"[name] seems to have an opinion on the turnover rate of the fast food store.",
					"[name] aimed at a dentist in the past, but I gave up that dream to be a shark.",
					"[name] is appealing that circle mosh at live venue is dangerous.",
					};
				}
				break;

			// 9 lines per language; two English entries use the tag twice, and both copies receive
			// the name.
			case CommonParameter.SharkViewID.shark008:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、外出用にもう少しおしゃれなお面も欲しいと思っています。",
					"[name]は、なぜこんな所にチェーンソーがあるのかと、たいへん不愉快な気持ちになっています。",
					"[name]は、今日が何曜日なのかを気にしています。",
					"[name]は、電気さえあれば何度でも蘇るそうです。",
					"[name]は、アイスホッケーのルールをいまいち覚えきれません。",
					"[name]の宝物は、ペンギンのぬいぐるみです。",
					"[name]は、実はチェーンソーよりもナタに愛着があります。",
					"[name]は、そろそろニューヨークへ行く頃だと考えています。",
					"[name]は、超能力が少し苦手です。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] thinks that [name] would like a little more stylish side for going out.",
					"[name] has become very unpleasant feeling why there is a chain saw in such a place.",
					"[name] I care what day it is today.",
					"[name] seems to revive any number of times if there is only electricity.",
					"[name] can not remember the rules of ice hockey.",
					"The treasure of [name] is a penguin stuffed animal.",
					"[name] actually has a attachment to a matchet rather than a chainsaw.",
					"[name] thinks that [name] is almost time to go to New York.",
					"[name] is a little weak in ESP.",
					};
				}
				break;

			// 9 lines per language; both arrays have the same length, so either language draws
			// from the same index range.
			case CommonParameter.SharkViewID.shark009:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、付近にバスターズが居ないかどうか目を光らせています。",
					"[name]は、自分がどのように人間を消化しているのか、疑問に思っています。",
					"[name]のゴーストが、そうしろと囁いているそうです。",
					"[name]の話では、スピリチュアリストの話は大体が嘘なのだそうです。",
					"[name]は、シャワールームはすり抜けないという紳士的な一面を持っています。",
					"[name]は、プラズマで説明できる部分とできない部分があると考えています。",
					"[name]は、マシュマロを焼いて食べるのが好きです。",
					"[name]は、掃除機を見ると少し怯えます。",
					"[name]は、ニューヨークに憧れています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] has its eyes on whether there are busters nearby.",
					"[name] wonders how I digest human beings.",
					"It seems that the  [name] ghost is whispering.",
					"In the story of [name], the story of the spiritualist seems to be largely a lie.",
					"[name] has a gentlemanly aspect that she can not pass through the shower room.",
					"[name] thinks that there are parts which can be explained by the plasma and parts which can not be done.",
					"[name] likes eating baked marshmallows.",
					"[name] is a little scared when I look at the vacuum cleaner.",
					"[name] adores New York.",
					};
				}
				break;

			// 9 lines per language, each with one tag.
			case CommonParameter.SharkViewID.shark010:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、自分の身体が水槽で溶けていないか、若干心配しています。",
					"[name]は、分裂して増える心配はないとの事です。",
					"[name]は、細かいことは気にしないで欲しいそうです。",
					"[name]は、自分の毒で自分が苦しくならないか、若干心配しています。",
					"[name]の毒は、神経毒です。",
					"[name]は、ロミオとジュリエットを観るたびに涙を流します。",
					"[name]は、フグの雑種は毒を持つ部位がめちゃくちゃなので気をつけた方がいいと、警告しています。",
					"[name]は、青酸カリをペロッとするのは非常に危険だと、警告しています。",
					"[name]は、毒親という存在について、悲しく思っています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is slightly worried whether my body is not melting in the tank.",
					"[name] is that there is no worry that it will divide and increase.",
					"[name] seems to want not to worry about the details.",
					"[name] is slightly worried about my own poison that I will not suffer.",
					"The [name]'s poison is a neurotoxin.",
					"[name] tears every time I see Romeo and Juliet.",
					"[name] is warning that it is better to be careful as the part of poisonous hybrids is messed up.",
					"[name] warns that it is very dangerous to lick blue potatoes.",
					"[name] is sad about the existence of a poisonous parent.",
					};
				}
				break;

			// 9 lines per language, each with one tag.
			case CommonParameter.SharkViewID.shark011:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、投資していた株の売り気配を察知し、損切に成功しました。",
					"[name]は、エリア51に近付いても割と平気です。",
					"[name]は、東京都足立区出身です。",
					"[name]は、UFOに乗れるなら服くらい着てるもんだろうと、疑問に感じています。",
					"[name]は、日本語と英語、ロシア語を理解しています。",
					"[name]は、プレデターに敵対意識を持っています。",
					"[name]は、宇宙人解剖フィルム制作のアドバイザーを務めました。",
					"[name]は、残念ながら金星に生き物は居ない、と指摘しています。",
					"[name]の祖先は、太陽系以外の銀河に生息していたそうです。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] knew the selling appeal of the investing stock and succeeded in damaging the loss.",
					"[name] is reasonable even if you approach area 51.",
					"[name] is from Adachi-ku, Tokyo.",
					"[name] I feel doubt that if I can ride a UFO I'm wearing clothes.",
					"[name] understands Japanese, English, Russian.",
					"[name] has hostility consciousness in Predator.",
					"[name] advised on the production of anatomical film for aliens.",
					"Unfortunately [name] points out that there are no living things on Venus.",
					"It seems that the ancestor of [name] inhabited galaxies other than the solar system.",
					};
				}
				break;

			// 9 lines per language; some entries put the tag after other words, which Replace
			// handles the same way.
			case CommonParameter.SharkViewID.shark012:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、もう少し水温を下げて欲しいと思っています。",
					"[name]は、練乳とシロップをかけないで欲しいと思っています。",
					"[name]は、トーテムポールを見ると震えが止まりません。",
					"[name]は、あずきアイスを開発した会社を尊敬しています。",
					"かつてタイタニック号が衝突した氷山は、実は[name]だったそうです。",
					"[name]は、冷凍マグロと間違われて解体されないよう、細心の注意を払っています。",
					"[name]は、塩を振られると、凝固点降下の観点から、死のリスクが高まります。",
					"[name]には、ペンギンを食べるなんて残酷なことはできないそうです。",
					"[name]は、かつて築地市場で競り落とされそうになった事があります。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] I'd like you to lower the water temperature a little more.",
					"[name] I do not want condensed milk and syrup.",
					"[name] does not stop trembling when you see the totem pole.",
					"[name] respects the company that developed Azuki ice cream.",
					"The iceberg where the Titanic had collided was actually [name].",
					"[name] pays close attention so that it is not misread as a frozen tuna and disassembled.",
					"[name] increases the risk of death from the point of freezing point depression when salt is shaken.",
					"It seems that [name] can not do cruel things to eat penguins.",
					"[name] has been about to be bidden once in the Tsukiji market.",
					};
				}
				break;

			// 9 lines per language; one English entry carries the tag twice.
			case CommonParameter.SharkViewID.shark013:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、サメである必要性について考えています。",
					"[name]は、50kt級です。",
					"[name]は、ランサムウェアに感染しないか心配しています。",
					"[name]のTwitterのフォロワー数は453人です。あなたはどうですか？",
					"[name]は、Instagramに自撮り画像をUPしてほしいそうです。",
					"[name]はFacebookのいいねが多すぎて、ちょっとウザいと思っています。",
					"[name]は、毎日和やかに人間を食べるだけの平和な世界を望んでいます。",
					"[name]には、ハーバード大へ入学できる学力がありましたが、サメであるという理由から入学を断念しました。",
					"[name]は、軍事技術の発展による家電製品の進歩について、頭を悩ませています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"[name] is thinking about the need to be a shark.",
					"[name] is 50 kt class.",
					"[name] worried about infection with Ransomware.",
					"[name]'s Twitter followers is 453 people. What about you?",
					"[name] seems to want Instagram to upload self-portrait images.",
					"[name] thinks that [name] is too much for Facebook and it is a little strange.",
					"[name] hopes for a peaceful world that only peacefully eats humans every day.",
					"In [name] there was academic ability to enter Harvard University but abandoned admission due to being a shark.",
					"[name] is bothering me about the progress of home appliances due to the development of military technology.",
					};
				}
				break;

			// 9 lines per language; the first line in both arrays uses the tag twice, once joined
			// directly to further text, so with SharkName Rex both spots read Rex.
			case CommonParameter.SharkViewID.shark014:
				if (Application.systemLanguage == SystemLanguage.Japanese)
				{
					textLists = new string[]
					{
					"[name]は、[name]オズボーンと呼んでほしいそうです。",
					"[name]の一番好きな生贄は人間、その次が羊です。",
					"[name]は、魔女裁判的な意味で中世に生まれなくて本当によかったと思っています。",
					"[name]は、崇拝まではしてくれなくてもよい、と考えています。",
					"[name]は、もう少し楽しそうな儀式もやってほしい、と思っています。",
					"[name]は、ちょっと気に入らない人が居るからって、すぐに「悪魔」と言うのはやめた方がいいと思っています。",
					"[name]は、トマトジュースは苦手です。",
					"[name]は、人間に唐辛子を振って食べるのが一番好きです。",
					"[name]は、生まれ変わったらタスマニアデビルとして、皆に可愛がられたいと考えています。",
					};
				}
				else
				{
					textLists = new string[]
					{
					"It seems that [name] would be called [name] Osbourne.",
					"[name]'s favorite sacrifice is human, the next is sheep.",
					"[name] thinks that [name] was truly good without being born in the Middle Ages in the witch trial sense.",
					"[name] thinks that [name] does not have to worship.",
					"[name] thinks that [name] should also do rituals that seem a bit more fun.",
					"[name] thinks that it would be better to stop saying devil immediately because there is a person who does not like it a bit.",
					"[name] is poor at tomato juice.",
					"[name] likes to shake chili to people and eat them.",
					"[name], as a Tasmanian devil if you are born again, I want to be loved by everyone.",
					};
				}
				break;

			// Any SharkView outside shark000 to shark014 lands here with a one-element array;
			// Random.Range(0, 1) then always returns 0 and this fixed line, which has no tag, is
			// shown. It also leaves textLists assigned on every path, which C# requires before the
			// read below.
			default:
				textLists = new string[]
				{
				"ERROR エラー ERROR"
				};
				break;
		}


		// Random.Range with int arguments excludes the upper bound, so the index stays inside the
		// array: a length of n yields 0 through n-1.
		text.text = textLists[Random.Range(0, textLists.Length)];
		// Replace swaps every occurrence, not just the first, using SharkName as read at this
		// moment.
		text.text = text.text.Replace("[name]", CommonParameter.Instance.SharkName);
	}

}
