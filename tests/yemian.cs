/*
 * Runs each page through command strings (load, show, tap, wait, lose, and touch, part, click,
 * select, up, down for pages with parts or buttons), then checks animator states, the clip on each
 * AudioMgr layer, which objects are active or destroyed, and the statics the page scripts hand
 * out. Pages with a random outcome seed Random with 1 and tap up to ten times until both outcomes
 * appear. SetBool and CrossFade calls are counted from printed log lines.
 */
using System.Collections.Generic;
using ALDEDOR;
using UnityEngine;
using Xunit;
using static AudioMgr.MusicLayer;

/// <summary>
/// One test a page: what the reader gets when the camera finds the page, taps it and loses it.
/// </summary>
public class yemian : ceshi
{
    [Fact]
    public void daxiang_tap_after_the_clip_wins_or_loses_and_a_tap_on_ui_is_ignored()
    {
        play("load daxiang", "show daxiang");
        Assert.True(state("new_daxiang(Clone)").IsName("anim0"));
        Assert.Equal("new_daxiang_yinxiao", playing(Introduce));
        // With ARCamera selected the tap counts as one on UI, so Other1 stays silent and the
        // introduce cue keeps playing; the bare select clears it.
        play("wait 1.1", "select ARCamera", "tap", "select");
        Assert.Null(playing(Other1));
        Assert.Equal("new_daxiang_yinxiao", playing(Introduce));
        UnityEngine.Random.InitState(1);
        HashSet<string> seen = new HashSet<string>();
        // The loop ends once Success and Failure have both played; ten taps bound it.
        for (int i = 0; i < 10 && seen.Count < 2; i++)
        {
            play("tap");
            bool win = state("new_daxiang(Clone)").IsName("anim0");
            Assert.True(win || state("new_daxiang(Clone)").IsName("anim1"));
            Assert.Null(playing(Introduce));
            // A win is anim0 with CL_0 and Success, a loss anim1 with CL_1 and Failure; either way
            // the sound effect moves from Introduce to BG.
            Assert.Equal(win ? "new_daxiang_CL_0" : "new_daxiang_CL_1", playing(Other1));
            Assert.Equal(win ? "Success" : "Failure", playing(Other2));
            Assert.Equal("new_daxiang_yinxiao", playing(BG));
            seen.Add(playing(Other2));
            // Waiting 1.1 s lets the clip end so the next tap is not dropped.
            play("wait 1.1");
        }
        Assert.Equal(2, seen.Count);
    }

    [Fact]
    public void daishu_show_plays_new_state_and_only_the_first_enable_loops_its_cue()
    {
        // anim0 is set before show so reaching New State proves show resets the animator.
        play("load daishu", "anim new_daishu(Clone) anim0", "show daishu", "wait 1");
        Assert.True(state("new_daishu(Clone)").IsName("New State"));
        Assert.Equal("new_success_jiayou", playing(Other2));
        // Showing again after a loss must not restart the cue.
        play("lose daishu", "show daishu");
        Assert.Null(playing(Other2));
    }

    [Fact]
    public void eyu_loss_plays_anim2_and_destroys_the_effect()
    {
        play("load eyu", "show eyu");
        // The loss must destroy whatever Texiao holds; == is used because a destroyed
        // UnityEngine.Object is still a non-null reference that == reports as null.
        YunDongHui_texiao.Texiao = new GameObject("texiao");
        play("lose eyu");
        Assert.True(state("new_eyu(Clone)").IsName("anim2"));
        Assert.True(YunDongHui_texiao.Texiao == null);
    }

    [Fact]
    public void falao_opens_wraps_on_release_unwraps_on_tap_and_resets_on_loss()
    {
        // The load runs with VR_Manager set and must log no exception; the flag is cleared before
        // the page shows.
        AR_Show.VR_Manager = true;
        play("load falao");
        AR_Show.VR_Manager = false;
        Assert.DoesNotContain(Host.Log, line => line.Contains("Exception"));
        Assert.False(AR_falao_new.Falao_Bengdai.activeSelf);
        Assert.Null(find("falao_texiao"));
        play("show falao");
        Assert.True(state("new_falao(Clone)").IsName("anim0"));
        Assert.Equal("new_falao_guancaiqi", playing(BG));
        find("new_falao").transform.position = new Vector3(1, 0, 0);
        // Playing anim1 on the coffin part and the page opens it: the opening sound plays on
        // Introduce and falao_texiao appears where faLao_1 is.
        play("anim faLao_1 anim1", "anim new_falao(Clone) anim1");
        Assert.Equal("new_falao_guancaikai", playing(Introduce));
        Assert.Equal(find("faLao_1").transform.position, find("falao_texiao").transform.position);
        play("wait 1.1");
        Assert.Null(playing(Introduce));
        Assert.Null(find("falao_texiao"));

        // Releasing the bandage wraps: faLao_1 goes to anim2 with CL and the bu sound, and a
        // second later the separate bandage shows while Bengdai's mesh hides.
        play("touch bengdai Falao_Spcrit", "up");
        Assert.True(state("faLao_1").IsName("anim2"));
        Assert.Equal("new_falao_CL", playing(Other1));
        Assert.Equal("new_falao_bu", playing(BG));
        play("wait 1");
        Assert.True(AR_falao_new.Falao_Bengdai.activeSelf);
        Assert.False(AR_falao_new.Bengdai.GetComponent<MeshRenderer>().enabled);

        // A tap unwraps, undoing each of those and putting the closed-coffin sound back on BG.
        play("wait 0.1", "down");
        Assert.True(state("faLao_1").IsName("New State 0"));
        Assert.False(AR_falao_new.Falao_Bengdai.activeSelf);
        Assert.True(AR_falao_new.Bengdai.GetComponent<MeshRenderer>().enabled);
        Assert.Equal("new_falao_guancaiqi", playing(BG));

        // The loss sets last to true and then false, each exactly once.
        play("lose falao", "wait 0.2");
        Assert.Equal(1, printed("new_falao(Clone) SetBool last True"));
        Assert.Equal(1, printed("new_falao(Clone) SetBool last False"));
    }

    [Fact]
    public void haixiang_show_loops_its_cue_and_loss_resets()
    {
        // The cue loops on Other2 after a second; the loss brings the animator from anim0 back to
        // New State.
        play("load haixiang", "show haixiang", "anim new_haixiang(Clone) anim0", "wait 1");
        Assert.Equal("Success_jiayou", playing(Other2));
        play("lose haixiang");
        Assert.True(state("new_haixiang(Clone)").IsName("New State"));
    }

    [Fact]
    public void hema_loss_resets()
    {
        play("load hema", "show hema", "anim new_hema(Clone) anim0", "lose hema");
        Assert.True(state("new_hema(Clone)").IsName("New State"));
    }

    [Fact]
    public void huanxiong_show_resets_and_plays_its_narration()
    {
        // anim0 before show shows that show resets the animator.
        play("load huanxiong", "anim new_huanxiong(Clone) anim0", "show huanxiong");
        Assert.True(state("new_huanxiong(Clone)").IsName("New State"));
        Assert.Equal("new_huanxiong_CL_0", playing(Other1));
    }

    [Fact]
    public void maotouying_gets_a_disabled_move1_and_loss_destroys_the_effect()
    {
        play("load maotouying", "show maotouying");
        // Move1 must exist but be disabled; if it were missing, .enabled would throw.
        Assert.False(find("new_maotouying(Clone)").GetComponent<Move1>().enabled);
        maoTouYing_texiao.Texiao = new GameObject("texiao");
        play("lose maotouying");
        Assert.True(maoTouYing_texiao.Texiao == null);
    }

    [Fact]
    public void niu_hit_scores_once_a_round_buttons_restart_and_loss_hides_all()
    {
        // Both result buttons stay hidden until the page shows.
        play("load niu");
        Assert.False(AR_niu_UI.niu_win_Button.activeSelf);
        play("show niu");
        Assert.True(AR_niu_UI.niu_win_Button.activeSelf && AR_niu_UI.niu_lose_Button.activeSelf);
        Assert.True(state("D_niu").IsName("anim1"));
        Assert.True(state("DD_niuzai").IsName("anim2"));

        UnityEngine.Random.InitState(1);
        HashSet<string> seen = new HashSet<string>();
        for (int i = 0; i < 10 && seen.Count < 2; i++)
        {
            // Two touches with a part between must score once a round: the anim3 plus anim4
            // CrossFade count equals the round number, anim3 being a win shown by niu_win_image
            // and anim4 a loss by niu_lose_image.
            play("touch Bip001_HeadNub_Niu DD_niuzai", "part Bip001_HeadNub_Niu DD_niuzai", "touch Bip001_HeadNub_Niu DD_niuzai", "wait 1");
            bool win = state("DD_niuzai").IsName("anim3");
            Assert.True(win || state("DD_niuzai").IsName("anim4"));
            Assert.Equal(i + 1, printed("DD_niuzai CrossFade anim3") + printed("DD_niuzai CrossFade anim4"));
            Assert.Equal(win, AR_niu_UI.niu_win_image.activeSelf);
            Assert.Equal(!win, AR_niu_UI.niu_lose_image.activeSelf);
            seen.Add(win ? "win" : "loss");
            // The button restarts the round: bull to anim0, rider to anim2, CL_0 on Other1, both
            // images hidden.
            play("part Bip001_HeadNub_Niu DD_niuzai", "click new_niu_UI niuzai_button");
            Assert.True(state("DD_niuzai").IsName("anim2"));
            Assert.True(state("D_niu").IsName("anim0"));
            Assert.Equal("new_niu_CL_0", playing(Other1));
            Assert.False(AR_niu_UI.niu_win_image.activeSelf || AR_niu_UI.niu_lose_image.activeSelf);
            play("wait 0.5");
        }
        Assert.Equal(2, seen.Count);

        // Losing the page mid-round hides both buttons and both images.
        play("touch Bip001_HeadNub_Niu DD_niuzai", "lose niu");
        Assert.False(AR_niu_UI.niu_win_Button.activeSelf || AR_niu_UI.niu_lose_Button.activeSelf);
        Assert.False(AR_niu_UI.niu_win_image.activeSelf || AR_niu_UI.niu_lose_image.activeSelf);
    }

    [Fact]
    public void shizi_xingxing_xiniu_xiongmao_get_a_disabled_setbool()
    {
        foreach (string page in new[] { "shizi", "xingxing", "xiniu", "xiongmao" })
        {
            play("load " + page);
            Assert.False(find("new_" + page + "(Clone)").GetComponent<SetBool>().enabled);
        }
    }

    [Fact]
    public void songshu_tap_plays_a_random_clip_while_shown()
    {
        play("load songshu", "show songshu", "wait 1.1", "tap");
        // A tap while shown starts anim0 or anim1 from its beginning, hence normalizedTime below
        // 0.5; after the loss the tap leaves New State.
        AnimatorStateInfo tapped = state("new_songshu(Clone)");
        Assert.True(tapped.normalizedTime < 0.5f && (tapped.IsName("anim0") || tapped.IsName("anim1")));
        play("lose songshu", "wait 1.1", "tap");
        Assert.True(state("new_songshu(Clone)").IsName("New State"));
    }

    [Fact]
    public void tihu_show_loops_the_water_and_puts_the_stone_back()
    {
        play("load tihu", "show tihu", "wait 1");
        Assert.Equal("new_tihu_shui", playing(BG));
        Vector3 start = tihu.shitou.transform.position;
        // After a loss and a new show the stone must be back where the first show put it.
        tihu.shitou.transform.position = new Vector3(3, 0, 0);
        play("lose tihu", "show tihu");
        Assert.Equal(start, tihu.shitou.transform.position);
    }

    [Fact]
    public void wugui_show_makes_the_track_and_loss_destroys_it()
    {
        play("load wugui", "show wugui");
        // The track is made as a child of the turtle model, and the loss removes it.
        Assert.Equal(find("new_wugui(Clone)").transform, find("paodao(Clone)").transform.parent);
        Assert.Equal("new_wugui_CL_0", playing(Other1));
        Assert.True(state("new_wugui(Clone)").IsName("anim0"));
        play("lose wugui");
        Assert.Null(find("paodao(Clone)"));
    }

    [Fact]
    public void zhangyu_shows_the_image_tap_makes_the_effect_and_loss_clears_both()
    {
        play("load zhangyu");
        Assert.False(AR_Show.haoZhu_Image.activeSelf);
        play("show zhangyu");
        Assert.True(AR_Show.haoZhu_Image.activeSelf);
        play("wait 1.1", "tap");
        // The tap creates the effect under the octopus model; the loss destroys it and hides the
        // image.
        Assert.Equal(find("new_zhangyu(Clone)").transform, zhangyu.Texiao.transform.parent);
        Assert.Equal("new_zhangyu_CL", playing(Other1));
        play("lose zhangyu");
        Assert.True(zhangyu.Texiao == null);
        Assert.False(AR_Show.haoZhu_Image.activeSelf);
    }

    [Fact]
    public void lingyang_tap_shows_qian_after_4_seconds_and_the_button_hides_it()
    {
        play("load lingyang");
        // No show is given, yet the tap at 0.6 s sets next; 3.5 s later the scale is still 0.0001,
        // by 4.0 s it is 0.05, and the button shrinks it back.
        Assert.Equal(0.0001f, lingyang.lingyang_qian.transform.localScale.x);
        play("wait 0.6", "tap");
        Assert.Equal(1, printed("new_lingyang(Clone) SetBool next True"));
        play("wait 3.5");
        Assert.Equal(0.0001f, lingyang.lingyang_qian.transform.localScale.x);
        play("wait 0.5");
        Assert.Equal(0.05f, lingyang.lingyang_qian.transform.localScale.x);
        play("click new_lingyang(Clone) Lingyang_Button");
        Assert.Equal(0.0001f, lingyang.lingyang_qian.transform.localScale.x);
    }

    [Fact]
    public void maolv_tap_makes_the_effect_at_the_anchor_with_its_sounds()
    {
        play("load maolv", "show maolv", "wait 1.1", "tap");
        // The effect hangs under lv_guo, turned 90 degrees about its local x axis.
        Assert.Equal(AR_maolv.lv_guo.transform, AR_maolv.Texiao.transform.parent);
        Assert.Equal(90, AR_maolv.Texiao.transform.localEulerAngles.x);
        Assert.Equal("new_maolv_peiyue", playing(BG));
        Assert.Equal("new_maolv_CL", playing(Other1));
    }

    [Fact]
    public void xiaomao_loops_its_name_which_a_tap_interrupts()
    {
        play("load xiaomao", "show xiaomao");
        // A tap sets next once, plays CL_1 and stops the Name loop, which starts again within 0.5
        // s.
        Assert.Equal("new_xiaomao_CL_0", playing(Name));
        play("wait 1.1", "tap");
        Assert.Equal(1, printed("new_xiaomao(Clone) SetBool next True"));
        Assert.Equal("new_xiaomao_CL_1", playing(Other1));
        Assert.Null(playing(Name));
        play("wait 0.5");
        Assert.Equal("new_xiaomao_CL_0", playing(Name));
    }

    [Fact]
    public void xiongda_hands_on_its_parts_and_a_tap_plays_anim0()
    {
        play("load xiongda");
        // Loading hands the effect script its bone and sign objects by name.
        Assert.Equal("Bip001", DaJiShi_XiongDa_texiao.co_game.name);
        Assert.Equal("Xiong_Rectangle002", DaJiShi_XiongDa_texiao.paizi.name);
        play("show xiongda", "wait 1.1", "tap");
        Assert.Equal(1, printed("new_xiongda(Clone) CrossFade anim0"));
        Assert.Equal("new_xiongda_CL", playing(Other1));
    }

    [Fact]
    public void zhu_tap_plays_one_of_its_clips()
    {
        play("load zhu", "show zhu", "wait 1.1", "tap");
        AnimatorStateInfo tapped = state("new_zhu(Clone)");
        Assert.True(tapped.normalizedTime < 0.5f && (tapped.IsName("anim0") || tapped.IsName("anim1")));
    }

    [Fact]
    public void konglong_position_keeps_its_four_positions()
    {
        play("load konglong");
        for (int i = 0; i < 4; i++)
        {
            // KL_pos must hold the four positions in order, konglong_pos0 to konglong_pos3.
            Assert.Equal("konglong_pos" + i, konglong_position.KL_pos[i].name);
        }
    }

    [Fact]
    public void music_stop_show_makes_the_page_current_and_loss_stops_its_sounds()
    {
        play("load haixiang", "show haixiang");
        // Show makes the page's root object, without (Clone), current; the loss silences its loop
        // on Other2.
        Assert.Equal(find("new_haixiang"), music_manager_dajishi_new.curren_or_last_gameobject);
        play("lose haixiang");
        Assert.Null(playing(Other2));
    }
}
