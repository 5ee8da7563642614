/*
 * Draws one frame of whichever sub-form ModeForm selects, and registers that frame's tap regions
 * through GameView.AddTouch. The forms include a level-up point allocation, a promotion list, the
 * back-band lineup, unit status and member pick lists, a goods-development challenge, event and
 * ending scenes, a talent catalog, high scores and several debug panels. Draw hands off to _draw9,
 * which tests ModeForm against one value after another and then always draws note sprites and the
 * debug overlays on top. Some blocks also write shared state while drawing: ZyuminIndex,
 * FormUnload and ChosenBomb, plus one sound cue.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using UnityEngine;

using bririlin.unity.surface;
using bririlin.unity.ui;

namespace form {
public partial class SubForm : MyFormBase {

/// <summary>Draws this frame of the form that ModeForm names.</summary>
public void Draw(Graphics g) {
	// All drawing and touch registration happen in _draw9; Draw adds nothing before or after it.
	_draw9(g);
}

/// <summary>
/// The mode blocks are separate ifs, but no block changes ModeForm, so at most one of them runs per
/// frame. The scratch ints c, h, i, j, k and l are reused inside each block and carry nothing from
/// one block to the next.
/// </summary>
private void _draw9(Graphics g) {

// The font comes from g and is shared by every block. Modes 76 and 64 switch it to size 10 and set
// it back to 0 afterwards. Modes 62 and 83 use it to measure line widths, so the size must be back
// at 0 before those measurements.
Font fo = g.GetFont(null);
int c, h, i, j, k, l;
												// In level-up mode, rows 0 to 3 are four stats,
												// StatusY 4 is the finish button, and the pending
												// points for each row are held in BandUpParaNow.
												if (ModeForm==55)//レベルアップ
												{
													DrawWindow(g, 220,170, 11, ZyuminName[ZyuminIndex]+"さん ﾚﾍﾞﾙｱｯﾌﾟ");
													DrawBox(g, 17,85, 225,179);
													EventGChange(4,5);g.DrawImage(imgEvent, 24,93, 0,0, 48,78);
													int n=0;
													// The portrait overlay opens by 2 px per frame and
													// stops at a height of 12. For example, FormTime 3
													// gives n 6, so a strip 6 px high is drawn at y 109,
													// centred on y 112.
													n=FormTime*2;
													if (n>12){n=12;}
													// The opening strip is not drawn once FormUnload is
													// 1.
													if (FormUnload==1){}else{g.DrawImage(imgMain, 22,112-n/2, 0,214, 52,n);}
													g.SetColor(30,30,30);g.DrawString("どの能力を伸ばしますか", 120,70, 2);
													// The highlight's y is 92+22*(1+StatusY)-20, so
													// StatusY 0 gives 94 and StatusY 3 gives 160. Any
													// StatusY of 4 or more highlights the finish button
													// instead and shows the cursor, which shifts 1 px
													// every 6 ticks.
													if (StatusY<4){g.SetColor(255,179,207);g.FillRect(132,92+22*(1+StatusY) -8 -12, 33,14);}
													else{g.SetColor(255,179,207);g.FillRect(88,197, 64,14);g.DrawImage(imgMain, 148+KeyAnimeT/6%2,200, 66,0, 16,10);}
													// The finish button uses id 131072+4, which follows
													// straight after the row ids 131072+0..3 registered
													// in the loop below. A handler can therefore treat a
													// tap id and StatusY the same way.
													GameView.AddTouch(g, 3, 88,197, 64,14, 131072+4);
													g.SetColor(60,100,200);
													// lvupFlag chooses both the first row's label and
													// the stat shown on it: stat 9 when it is 0, and
													// stat 2 otherwise (see the DrawYen calls below).
													if (lvupFlag==0){g.DrawString("演奏", 92,94);}else{g.DrawString("ﾀﾞﾝｽ", 92,94);}
													g.DrawString("度胸", 92,116);
													// When points are pending on a row, k becomes 2 and
													// is passed as the last DrawYen argument, so that
													// row is drawn differently.
													k=0;if (BandUpParaNow[0]>0){k=2;}//強調表示
													// The middle column shows the current stat plus its
													// pending points. The column at x 203 shows the
													// pending points alone.
													if (lvupFlag==0){DrawYen(g, 157,96, CallZyuminParaNow(ZyuminIndex,9)+BandUpParaNow[0], 0,1,k);}
														else{DrawYen(g, 157,96, CallZyuminParaNow(ZyuminIndex, 2)+BandUpParaNow[0], 0,1,k);}
													DrawYen(g, 203,96, BandUpParaNow[0], 2,1,k);
													k=0;if (BandUpParaNow[1]>0){k=2;}//強調表示
													DrawYen(g, 157,118, CallZyuminParaNow(ZyuminIndex,10)+BandUpParaNow[1], 0,1,k);
													DrawYen(g, 203,118, BandUpParaNow[1], 2,1,k);
													// For each of the four rows, two arrow touches are
													// registered, one left at x 124 and one right at x
													// 169. Both carry the same id, 131072+row, and
													// differ only in their ExtendValues argument and in
													// which side the margin is widened. Both arrows bob
													// 1 px in opposite directions every 6 ticks.
													for (int a = 2; a < 6; ++a) {
														GameView.AddTouch(g, 28, 124-KeyAnimeT/6%2,92+22*(1+a-2) -8 -10,0,8, 131072+(a-2), TouchOption.Create().ExtendValues(65552).Margin(55,25,15,15));
														GameView.AddTouch(g, 27, 169+KeyAnimeT/6%2,92+22*(1+a-2) -8 -10,0,8, 131072+(a-2), TouchOption.Create().ExtendValues(65554).Margin(25,55,15,15));
													}
													// a runs 4..5 and draws screen rows 2 and 3 with
													// ParaName[4] and ParaName[5], using pending slots 2
													// and 3. The y of row a is 92+22*(a-1)-20, so a 4
													// gives 138 and a 5 gives 160, which match the
													// highlight positions for StatusY 2 and 3.
													for (int a=4;a<6;++a)
													{
														k=0;if (BandUpParaNow[(a-4)+2]>0){k=2;}//強調表示
														g.DrawString(ParaName[a], 92,92+22*(a-4+3) -8 -12);
														DrawYen(g, 157,92+22*(a-4+3) -8 -10, CallZyuminParaNow(ZyuminIndex,a)+BandUpParaNow[(a-4)+2], 0,1,k);
														DrawYen(g, 203,92+22*(a-4+3) -8 -10, BandUpParaNow[(a-4)+2], 2,1,k);
													}
													//主役
													int smile=0;if (KeyAnimeT/4%21==0){smile=3;}
													// For example, FormTime 8 reads jumpCurve[8], which
													// is 7, the top of the hop.
													int jump = 0;
													// This is a hop curve that rises to 7 and falls back
													// to 0. Once FormTime passes the last index, jump stays
													// 0, so the hop plays only once when the dialog
													// opens.
													int[] jumpCurve=new int[]{0,1,2,3,4, 5,6,7,7,7, 6,6,5,5,4, 4,3,3,2,2, 1,1,0 };
													// Clamping to index 22 keeps the lookup inside the
													// array for any FormTime, and that last entry is 0.
													j=FormTime;if (j>=jumpCurve.Length){j=jumpCurve.Length-1;}
													jump = jumpCurve[j];
													// Only BandIndex 0, 1 and 2 draw the lead figure.
													// Any other value leaves the figure out of the
													// frame.
													if (BandIndex==0)
													{
														// Every 15 FormTime ticks the pose swaps between 3
														// and 28. The matching instrument strip swaps its
														// source row too and moves 1 px lower in the second
														// pose.
														if (FormTime/15%2==0)
														{
															DrawHuman(g, 40,130, ZyuminGraph[ZyuminIndex], 3,0,smile, 0,jump);
															// The instrument strip moves up with the hop because
															// jump is subtracted from its y. It is drawn only
															// when lvupFlag is 0.
															if (lvupFlag==0){g.DrawImage(imgMain, 38,145-jump, 131,196, 23,10);}
														}
														else
														{
															DrawHuman(g, 40,130, ZyuminGraph[ZyuminIndex], 28,0,smile, 0,jump);
															if (lvupFlag==0){g.DrawImage(imgMain, 38,146-jump, 131,206, 23,10);}
														}
													}
													if (BandIndex==1)
													{
														// For BandIndex 1, the figure bobs 1 px every 5
														// ticks. The guitar frame switches between source y
														// 101 and 128, and it does not follow the hop.
														DrawHuman(g, 40,130-FormTime/5%2, ZyuminGraph[ZyuminIndex], 3,0,smile, 0,jump);
														if (lvupFlag==0){g.DrawImage(imgMain, 26,138, 197,101+27*(FormTime/5%2), 43,27);}//ギター
													}
													if (BandIndex==2)
													{
														if (FormTime/15%2==0)
														{
															DrawHuman(g, 40,130, ZyuminGraph[ZyuminIndex], 3,0,smile, 0,jump);
															if (lvupFlag==0){g.DrawImage(imgMain, 38,145-jump, 131,216, 23,10);}
														}
														else
														{
															DrawHuman(g, 40,130, ZyuminGraph[ZyuminIndex], 28,0,smile, 0,jump);
															if (lvupFlag==0){g.DrawImage(imgMain, 38,146-jump, 131,226, 23,10);}
														}
													}
													//道具
													if (FormTime < 48)
													{
														g.DrawImage(imgInterface, 36,125, 141+24*(FormTime/4%4),143, 24,32);//目指す道シンボル
													}
													//完了
													g.SetColor(60,100,200);g.DrawString("割り振れる能力ポイント", 42,182);
													// The remaining points are drawn as digits from
													// imgNum, each 10 px wide. For example, 23 draws a 2
													// from source x 20 at x 178 and a 3 from source x 30
													// at x 188. Below 10 only the ones digit shows, and
													// from 100 upward only the last two digits show.
													if (BandUpParaMax>=10)
													{
														g.DrawImage(imgNum, 178,183, 0 +10*(BandUpParaMax/10 %10),0, 10,11);
													}
													g.DrawImage(imgNum, 188,183, 0 +10*(BandUpParaMax/1 %10),0, 10,11);
													g.SetColor(30,30,30);g.DrawString("完了", 120,198, 2);
												}
												// The promotion list shows a window of six rows that
												// starts at FormY. StatusY is the highlighted row
												// inside that window, and List maps each row to an
												// index into SendenName and SendenHiyou.
												if (ModeForm==56)//宣伝活動
												{
													DrawWindow(g, 220,170, 11, "宣伝活動");
													//リスト
													DrawScrollBarY(g,219,86, 107,0x06, FormY, ListMax);
													DrawBox(g, 17,85, 219,195);
													//文字ヒント
													g.SetColor(60,100,200);g.DrawString("宣伝方法", 28,70);g.DrawString("費用", 200,70, 4);
													g.DrawString("事務所の知名度やファン数が上昇", 120,198, 2);
													//リスト
													g.SetColor(255,179,207);g.FillRect(24,106+16*StatusY -13,189,14);
													g.DrawImage(imgMain, 212+KeyAnimeT/6%2,106+16*StatusY -10, 66,0, 16,10);
													// Rows whose list index FormY+a reaches ListMax are
													// left blank, so a list shorter than six rows simply
													// ends early.
													for (int a=0;a<6;a++)
													{
														if (FormY+a < ListMax)
														{
															g.SetColor(30,30,30);
															g.DrawString(SendenName[List[FormY+a]], 28,106+16*a -12);
															// The cost goes through Unit, gets the 万 suffix, and
															// is right-anchored at x 212 by the anchor argument
															// 4.
															g.DrawString(Unit(SendenHiyou[List[FormY+a]])+"万", 212,106+16*a -12, 4);
														}
													}
												}
												// The back-band lineup shows three members from
												// BandZyumin, with a lineup picture above them and a
												// stats table below.
												if (ModeForm==57)//楽曲評価
												{
													// paraC picks the stat indices for the four table
													// columns, in the same order as the header text: 9,
													// 10, 4, 5.
													int[] paraC=new int[]{9,10, 4,5 };
													EventGChange(1,1);
													DrawWindow(g, 220,170, 11,"ﾊﾞｯｸﾊﾞﾝﾄﾞの構成");
													DrawBox(g, 17,69, 224,211);
													// The clip cuts the 100-px-high event picture down
													// to the 203x65 frame. Resetting the clip to the
													// full 240x240 afterwards keeps the text below from
													// being cut.
													g.SetClip(19,71, 203,65);
													g.DrawImage(imgEvent, 0,-34+92, 0,75, 240,100);
													g.SetClip(0,0,240,240);
													g.SetColor(60,100,200);g.DrawString("演奏 度胸 作詞 作曲", 100,142);
													// Table rows start at row slot 4, so StatusY 0..2
													// puts the highlight at y 157, 173 or 189.
													g.SetColor(255,179,207);g.FillRect(24,106+16*(4+StatusY) -13,192,14);
													g.DrawImage(imgMain, 215+KeyAnimeT/6%2,106+16*(4+StatusY) -10, 66,0, 16,10);
													g.SetColor(30,30,30);
													// For each member, both the table row and that
													// member's figure in the picture are registered with
													// the same id, 131072+a. A tap on either one selects
													// the same member.
													for (int a=0;a<3;a++)
													{
														g.DrawString(ZyuminName[BandZyumin[a]], 28,106+16*(4+a) -12);
														for (j=0;j<4;j++)
														{
															DrawYen(g, 124+30*j,106+16*(4+a) -10, CallZyuminParaNow(BandZyumin[a], paraC[j]), 0,1);
														}
														//タップ
														GameView.AddTouch(g, 11, 24,106+16*(4+a) -13 -1,192,16, 131072+a, TouchOption.Create().Margin(20,20,0,0));
														GameView.AddTouch(g, 3, 28+60*a,58, 60,70, 131072+a);//立ち絵
														
													}
													//発表のセリフ
													if (StatusY==0){DrawFuki2(g, 58,69, 37);}
													// The left and right figures switch between poses 3
													// and 28 every 15 ticks, together with their
													// instrument strips. The middle figure bobs every 5
													// ticks with its guitar.
													if (FormTime/15%2==0)
													{
														DrawHuman(g, 50,90, ZyuminGraph[BandZyumin[0]], 3);
														g.DrawImage(imgMain, 48,105, 131,196, 23,10);
													}
													else
													{
														DrawHuman(g, 50,90, ZyuminGraph[BandZyumin[0]], 28);
														g.DrawImage(imgMain, 48,106, 131,206, 23,10);
													}
													//発表のセリフ
													if (StatusY==1){DrawFuki2(g, 118,59, 37);}
													//ギター
													DrawHuman(g, 110,96-FormTime/5%2 -16, ZyuminGraph[BandZyumin[1]], 3);
													g.DrawImage(imgMain, 96,88, 197,101+27*(FormTime/5%2), 43,27);//ギター
													//発表のセリフ
													if (StatusY==2){DrawFuki2(g, 178,69, 37);}
													if (FormTime/15%2==0)
													{
														DrawHuman(g, 170,90, ZyuminGraph[BandZyumin[2]], 3);
														g.DrawImage(imgMain, 168,105, 131,216, 23,10);
													}
													else
													{
														DrawHuman(g, 170,90, ZyuminGraph[BandZyumin[2]], 28);
														g.DrawImage(imgMain, 168,106, 131,226, 23,10);
													}
												}
												// The unit status screen shows the unit's leader in
												// the middle of a five-slot arc, with the other
												// members around it and the combined stats below.
												if (ModeForm==75)//ユニットのステ
												{
													// ZyuminIndex is overwritten on every frame this
													// mode is drawn. Any other code that reads
													// ZyuminIndex afterwards sees the leader of unit
													// HumanIndex.
													ZyuminIndex=HumanZyumin[HumanIndex];
													DrawWindow(g, 220,170, 11,"『"+UnitName[HumanIndex]+"』");
													// jy is a shared vertical offset that is added to
													// the box, the picture, the hint text and the member
													// figures.
													int jy=0;
													DrawBox(g, 17,69+jy, 224,211+jy);
													g.SetClip(19,71+jy, 203,81);
													EventGChange(1,3);
													g.DrawImage(imgEvent, 0,66+jy, 0,75, 240,100);
													g.SetClip(0,0,240,240);
													//文字ヒント
													g.SetColor(60,100,200);g.DrawString("ユニット全体のステータス", 120,158+jy, 2);
													//数表示
													g.SetColor(60,100,200);
													// Each of the four stats is summed over the unit's
													// member slots, skipping empty slots marked -1, and
													// the leader's value is added. a/2 picks the column
													// and a%2 the row, so a 3 is drawn at x 133 and y
													// 190.
													for (int a=0;a<4;a++)//演奏度胸作詞作曲
													{
														int s=0;
														for (int b=0;b<UnitZyumin[HumanIndex].Length;b++)
														{
															if (UnitZyumin[HumanIndex][b]==-1){continue;}
															s+=CallZyuminParaNow(UnitZyumin[HumanIndex][b], a);
														}
														s+=CallZyuminParaNow(ZyuminIndex, a);
														g.DrawString(ParaName[a], 45+88*(a/2), 174 +16*(a%2));
														DrawYen(g, 107+88*(a/2), 176 +16*(a%2), s, 0,1);
													}
													
													//上のメンバー
													int x=35;//座標
													// Figure slots are 38 px apart, starting at x 35. y2
													// gives the arc: the outer slots sit highest at 94
													// and the middle slot lowest at 102.
													int spacing=38;
													int[] y2=new int[]{94,97,102,97,94};
													// Screen slot 2 belongs to the leader. The other
													// screen slots map to unit slots through a<2?a:a-1,
													// so screen slot 3 shows unit slot 2 and screen slot
													// 4 shows unit slot 3. y2 has five entries, so this
													// loop assumes at most four unit slots.
													for (int a=0;a<UnitZyumin[HumanIndex].Length+1;a++)
													{
														// On alternate 15-tick phases the leader switches to
														// pose 24, the outer slots to 27 and the inner slots
														// to 23. An empty slot or a missing leader shows a
														// small marker 28 px below the figure's position.
														if (FormTime/15%2==0)
														{
															if (a==2 && HumanZyumin[HumanIndex]!=-1){DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[HumanZyumin[HumanIndex]], 3);}
															else if (UnitZyumin[HumanIndex][(a<2?a:a-1)]==-1 || (a==2 && HumanZyumin[HumanIndex]==-1)){g.DrawImage(imgMain, x+spacing*a, y2[a]+jy+28, 101,6, 14,2);}//空
															else if (a==0 || a==4){DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[UnitZyumin[HumanIndex][(a<2?a:a-1)]], 3);}
															else {DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[UnitZyumin[HumanIndex][(a<2?a:a-1)]], 3);}
														}
														else
														{
															if (a==2 && HumanZyumin[HumanIndex]!=-1){DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[HumanZyumin[HumanIndex]], 24);}
															else if (UnitZyumin[HumanIndex][(a<2?a:a-1)]==-1 || (a==2 && HumanZyumin[HumanIndex]==-1)){g.DrawImage(imgMain, x+spacing*a, y2[a]+jy+28, 101,6, 14,2);}//空
															else if (a==0 || a==4){DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[UnitZyumin[HumanIndex][(a<2?a:a-1)]], 27);}
															else {DrawHuman(g, x+spacing*a, y2[a]+jy, ZyuminGraph[UnitZyumin[HumanIndex][(a<2?a:a-1)]], 23);}
														}
														// Only member slots can be tapped, and their ids
														// 131072+0..3 are unit-slot indices rather than
														// screen-slot indices. The leader gets no touch
														// region.
														if (a!=2){GameView.AddTouch(g, 3, 28+spacing*a,78+jy, 30,70, 131072+(a<2?a:a-1));}//立ち絵
													}
													
													// UnitStatusX is a unit-slot index. One spacing is
													// added from slot 2 upward, which skips the leader's
													// screen slot. For example, UnitStatusX 2 puts the
													// cursor at x 52+76+38 = 166, and y uses y2[3]+15 =
													// 112.
													g.DrawImage(imgMain, (UnitStatusX<2?0:spacing)+52+UnitStatusX*spacing+KeyAnimeT/6%2,y2[UnitStatusX+(UnitStatusX<2?0:1)]+15, 66,0, 16,10);
												}
												// The page count is (ListMax-1)/6+1, so 13 entries
												// give 3 pages. Because C# integer division
												// truncates toward zero, a ListMax of 0 still gives
												// 1 page.
												if (ModeForm==76){
													DrawWindow(g,220,182, 11, "参加メンバー "+(FormX+1)+"/"+((ListMax-1)/6+1));
													DrawBox(g, 17,79, 224,201);
													// The page arrows are registered only when there are
													// at least two pages. They bob with a 3-step cycle,
													// moving one step every 4 ticks.
													if ((ListMax-1)/6+1>=2){
														GameView.AddTouch(g, 1,24 -KeyAnimeT/4%3,47, apdat_.resCom_.seb[0],3,16);
														GameView.AddTouch(g, 1,216 +KeyAnimeT/4%3,47, apdat_.resCom_.seb[0],1,18);
													}
													//文字ヒント
													g.SetColor(60,100,200);fo.SetSize(10); g.SetFont(fo);
													g.DrawString(ParaName[0], 140,64, 4);
													g.DrawString(ParaName[1], 165,64, 4);
													g.DrawString(ParaName[2], 190,64, 4);
													g.DrawString(ParaName[3], 215,64, 4);
													fo.SetSize(0); g.SetFont(fo);
													// StatusY is the row on the current page, and its
													// highlight is at 87+18*StatusY.
													g.SetColor(255,179,207);g.FillRect(44,88+18*StatusY -1,174,16);
													g.DrawImage(imgMain, 215+KeyAnimeT/6%2,88+18*StatusY +3, 66,0, 16,10);
													int[] paraIndex=new int[]{0,1,2,3};
													// Each page shows list entries FormX*6 to FormX*6+5.
													// List maps each row to a talent index z.
													for (int a=0;a<6;a++)
													{
														if (FormX*6+a < ListMax)
														{
															int z=List[FormX*6+a];
															//選ばれてるか
															if (UnitCheck(z)!=-1)
															{
																g.DrawImage(imgMain, 19,97+18*a -2-5, 192,76, 11,12);//リボン
															}
															//キャラ
															g.SetClip(2,80+a*18, 240,23);
															k=0;
															if (UnitCheck(z)!=-1){DrawHuman(g, 28, 94+18*a -2-5-k, ZyuminGraph[z], 3);}
															else{DrawHuman(g, 26, 94+18*a -2-5-k, ZyuminGraph[z], 3);}
															g.ClearClip();
															//アイドル名
															g.SetColor(30,30,30);
															g.DrawString(ZyuminName[z], 48,88+18*a +2);
															for (j=0;j<4;j++)
															{
																// The stat values are drawn at y 18+18*(a+4), which
																// is 90+18*a, 25 px apart, and right-anchored under
																// the headers.
																g.DrawString(CallZyuminParaNow(z, paraIndex[j])+"", 138+25*j, 18 +18*(a+4), 4);
															}
														}
														// A touch region is registered for every one of the
														// six rows, including rows past ListMax. The y works
														// out to 87+18*a, and the ids are 131072+0..5.
														GameView.AddTouch(g, 3, 24,96+18*(4+a) -81,192,16, 131072+a);
													}
												}
												
												
												// Draws exactly the same list as mode 56; a layout
												// change made to one of the two blocks does not
												// carry over to the other.
												if (ModeForm==58)//宣伝
												{
													DrawWindow(g, 220,170, 11, "宣伝活動");
													//リスト選択
													DrawScrollBarY(g,219,86, 107,0x06, FormY, ListMax);
													DrawBox(g, 17,85, 219,195);
													//文字ヒント下
													g.SetColor(60,100,200);g.DrawString("宣伝方法", 28,70);g.DrawString("費用", 200,70, 4);
													g.DrawString("事務所の知名度やファン数が上昇", 120,198, 2);
													//リスト
													g.SetColor(255,179,207);g.FillRect(24,106+16*StatusY -13,189,14);
													g.DrawImage(imgMain, 212+KeyAnimeT/6%2,106+16*StatusY -10, 66,0, 16,10);
													for (int a=0;a<6;a++)
													{
														if (FormY+a < ListMax)
														{
															g.SetColor(30,30,30);
															g.DrawString(SendenName[List[FormY+a]], 28,106+16*a -12);
															g.DrawString(Unit(SendenHiyou[List[FormY+a]])+"万", 212,106+16*a -12, 4);
														}
													}
												}
												// The score screen reveals its content by growing a
												// clip 3 px per frame from y 92.
												if (ModeForm==60)//クリア計算
												{
													DrawWindow(g, 220,170, 11, "ｸﾘｱﾎﾟｲﾝﾄの計算");
													DrawBox(g, 17,85, 219,194);
													DrawScrollBarY(g,219,86, 106,1, 0, 1);
													int y=0;
													// y stops at 135 when FormTime reaches 45, and on
													// that frame FormUnload is set. For example,
													// FormTime 20 gives a clip 60 high, which shows y 92
													// to 151: the two text lines are visible but the
													// button at y 197 is not yet.
													y=FormTime*3 ;if (y>=45*3) {y=45*3;FormUnload=1;}
													g.SetColor(60,100,200);g.DrawString("ﾎﾟｲﾝﾄ計算 その1", 120,70, 2);
													g.SetClip(0,92, 240,y);
													g.SetColor(60,100,200);g.DrawString("このｴﾝﾃﾞｨﾝｸﾞ画面は", 120,126, 2);
													g.DrawString("仮実装のものです!!", 120,142, 2);
													g.SetColor(159,189,255);g.FillRect(136,197, 76,14);
													g.DrawImage(imgMain, 210+KeyAnimeT/6%2,199, 66,0, 16,10);
													g.SetColor(30,30,30);g.DrawString("おつかれさま", 138,198);
													g.SetClip(0,0,240,240);
												}
												// The goods-development screen has three stages
												// chosen by FormPageNow and ChosenTime: a yes/no
												// prompt, a number entry, and then a timed progress
												// bar with the result.
												if (ModeForm==61)//新グッズの開発
												{
													DrawWindow(g, 220,154, 11, ZyuminName[ZyuminIndex]+"さん");
													DrawBox(g, 17,93, 224,187);
													EventGChange(4,5);g.DrawImage(imgEvent, 24,101, 0,0, 48,78);
													// Every 12 ticks the pose switches between 3 and 30
													// (3+27*0 and 3+27*1).
													int pose=3+27 * (FormTime/12%2);
													int smile=0;
													if (FormTime/4%21==0){smile=3;}
													g.SetColor(60,100,200);g.DrawString("新グッズの開発", 120,78, 2);
													if (FormPageNow==0)
													{
														// StatusX 0 or 1 puts the highlight under はい at x 70
														// or under いいえ at x 130.
														g.SetColor(159,189,255);g.FillRect(70+60*StatusX,190, 40,14);
														g.DrawImage(imgMain, 108+60*StatusX-1 +KeyAnimeT/6%2,193, 66,0, 16,10);
														g.SetColor(30,30,30);
														g.DrawString(" はい 　　いいえ", 120,191, 2);
													}
													else if (FormPageNow==1 && ChosenTime==0)
													{
														g.SetColor(60,100,200);
														g.DrawString("使うｺﾝｾﾌﾟﾄ", 130,100);
														g.DrawString("成功率", 130,148);
														g.SetColor(30,30,30);
														// The success rate is drawn red at 20 or below, blue
														// at 80 or above, and dark grey otherwise.
														if (ChosenSuccessPer <= 20){g.SetColor(255,30,30);}else if (ChosenSuccessPer>=80){g.SetColor(30,30,255);}
														g.DrawString((ChosenSuccessPer)+"%" , 208,148 ,4);
														g.DrawImage(imgMain, 130,121, 80,68, 16,16);//コンセプト画像
														int sx=166,sy=136;
														g.DrawImage(imgMain,sx-9 -KeyAnimeT/6%2,sy+2-12, 20, 0, 4, 8);
														g.DrawImage(imgMain,sx+30 +KeyAnimeT/6%2,sy+2-12, 16, 0, 4, 8);
														// The number has three digit slots 10 px apart, and
														// StatusX picks which digit is being edited,
														// counting from the right. StatusX 0 highlights the
														// ones digit at sx+20, and StatusX 2 the hundreds
														// digit at sx.
														g.SetColor(159,189,255);g.FillRect(sx+10*(2-StatusX) -2,sy+0-12 -1, 9,14);
														g.SetColor(30,30,30);
														// Leading zeros are hidden. ChosenData 47 draws only
														// 4 and 7. ChosenData 105 draws 1, then 0 (because
														// 105/10%100 is 10, which is above zero), then 5.
														if ((ChosenData/100%100) >0) {g.DrawString((ChosenData/100%10)+"" , sx,sy+0-12);}
														if ((ChosenData/10%100) >0) {g.DrawString((ChosenData/10%10)+"" , sx+10,sy+0-12);}
														g.DrawString((ChosenData/1%10)+"" , sx+20,sy+0-12);
														g.SetColor(30,30,30);g.DrawString("決定で挑戦スタート", 120,191, 2);
													}
													else
													{
														// fill grows 2 per tick after the first and is held
														// between 0 and 100, so the bar is full at
														// ChosenTime 51. That is why the later timing tests
														// subtract 51.
														int fill=(ChosenTime - 1)*2;if (fill<0){fill=0;}
														if (fill>100){fill=100;}
														// The bar is drawn only for FormPageNow 1 and 2. The
														// stage tests below then split into challenge
														// results (page 1 or less) and plain completion
														// (page 2).
														if (FormPageNow <= 2) {
														DrawProcess(g, 138,122, 60, fill, 0x64, 1);
														}
														if (FormPageNow <= 1)
														{
															// The result appears 21 ticks after the bar fills,
															// which is ChosenTime 72.
															if (ChosenTime-51 >= 21)//開始からx秒(1秒=60が単位)
															{
																if (ChosenSuccessOK==0)
																{
																	// The sound and ChosenBomb are set only on the frame
																	// where ChosenTime-51 is exactly 21. On the frames
																	// after it, only the failure text is redrawn.
																	if (ChosenTime-51 == 21)
																	{
																		SoundPlay(1, 6);
																		ChosenBomb = 1;
																	}
																	g.SetColor(255,30,30);g.DrawString("失敗…", 164,128, 2);
																}else{
																	if (ChosenTime-51 == 21)
																	{
																		SoundPlay(1, 0);
																	}
																	g.SetColor(30,30,255);g.DrawString("成功!!", 164,128, 2);
																}
															}
															else
															{
																g.SetColor(60,100,200);g.DrawString("  挑戦中…", 120,191, 2);
															}
															// Ten ticks after the result, at ChosenTime 82,
															// FormUnload is set. This also turns on the blinking
															// marker below.
															if (ChosenTime-51 >= 31)//開始からx秒(1秒=60が単位)
															{
																FormUnload = 1;
															}
														}
														else if (FormPageNow == 2)
														{
															if (ChosenTime-51 >= 21)//開始からx秒(1秒=60が単位)
															{
																g.SetColor(30,30,255);g.DrawString("完了!!", 164,132, 2);
															}
															if (ChosenTime-51 >= 31)//開始からx秒(1秒=60が単位)
															{
																FormUnload = 1;
															}
														}
														// The marker blinks with a 12-tick cycle, shown for
														// the first 6 ticks of each cycle.
														if (FormUnload == 1)
														{
															if (KeyAnimeT/6%2==0)
															{
																g.DrawImage(imgMain, 210,203, 60, 0, 6, 3);
															}
														}
													}
													// Both the pose and the smile (the blink) depend on
													// FormTime.
													DrawHuman(g, 40,138, ZyuminGraph[ZyuminIndex], pose, HumanFire[HumanIndex], smile);
												}
												// Event scene: a clipped background, optional fixed
												// scene extras, scene figures drawn from back to
												// front, their speech bubbles, and then up to three
												// centred lines of dialogue.
												if (ModeForm==62)//ゲームオーバー
												{
													DrawWindow(g, 220,176, 11, "イベント");
													DrawBox(g, 17,66, 223,212);
													//背景画像
													g.SetClip(30,72, 180,80);
													g.DrawImage(imgEvent, 30,72, 0,0, 180,80);
													// Scene 8 adds eleven fixed figures 16 px apart,
													// draws a long desk over them, and shows three timed
													// bubbles. The bubbles appear while SceneTimeNow is
													// in 20-50, 40-70 and 70-100, so neighbouring
													// bubbles overlap at 40-50 and at 70.
													if (SceneMode == 8)
													{
														int[] deskGraph = new int[]{0,2,6,5, 14,20,21,17, 29,31,7 };
														for (int a=0;a < 11;++a)
														{
															DrawHuman(g, 31+16*a,90, deskGraph[a], 3);
														}
														
														g.DrawImage(imgEvent, 30,72+28, 0,80, 180,23);//長机
														if (SceneTimeNow >=20 && SceneTimeNow <=50){DrawFuki2(g, 72+30,70, 16);}
														if (SceneTimeNow >=40 && SceneTimeNow <=70){DrawFuki2(g, 160,70, 17);}
														if (SceneTimeNow >=70 && SceneTimeNow <=100){DrawFuki2(g, 70,70, 18);}
													}
													// order is an insertion sort of the scene figures by
													// HumanSceneY, smallest first. Figures higher on the
													// screen are drawn first, and lower ones cover them.
													// The strict < keeps figures with equal Y in index
													// order. HumanSceneMax must not exceed
													// HumanSceneX.Length.
													int[] order = new int[HumanSceneX.Length];
													for (int a=0;a < HumanSceneMax ;++a){order[a]=a;}
													for (int a=0;a < HumanSceneMax ;++a)
													{
														for (int b=a;b>0;b--)
														{
															if (HumanSceneY[order[b]] < HumanSceneY[order[b-1]])
															{
																c=order[b-1];
																order[b-1]=order[b];
																order[b]=c;
															}
															else{break;}
														}
													}
													for (int a=0;a < HumanSceneMax ;++a)
													{
														// Scene coordinates are stored ×10 and then offset
														// to the figure's top-left. For example, X 1230 and
														// Y 900 give k 115 and l 62.
														k=(HumanSceneX[order[a]]/10)-8;
														l=(HumanSceneY[order[a]]/10)-28;
														DrawHuman(g, k,l, HumanSceneGraph[order[a]], HumanSceneAnime[order[a]]);
													}
													// Bubbles are drawn in a separate pass after all
													// figures, so no figure can cover one. Each bubble's
													// y is shifted by its HumanSceneFukiY. Only bubbles
													// whose FukiMode is 0 are drawn.
													for (int a=0;a < HumanSceneMax ;++a)
													{
														if (HumanSceneFukiTime[order[a]]!=0)
														{
															k=(HumanSceneX[order[a]]/10)-8;
															l=(HumanSceneY[order[a]]/10)-28+HumanSceneFukiY[order[a]];
															if (HumanSceneFukiMode[order[a]]==0){DrawFuki2(g, k+8,l-24, HumanSceneFukiIndex[order[a]]);}
														}
													}
													g.SetClip(0,0,240,240);
													// AddKaiwa is called with an empty string on every
													// frame. The memo is passed only when
													// SceneStringTime is positive or -1 and
													// SceneStringMode is 0.
													AddKaiwa(g, "",0,0, 14,3);
													if (SceneStringTime>0 || SceneStringTime==-1)
													{
														if (SceneStringMode==0){AddKaiwa(g, SceneStringMemo,0,0, 14,3);}
													}
													int y=0;//行数決め
													if (KaiwaPage>=(KaiwaMax-1)/3 && EventYesNo>=0) {}else if (KaiwaLine[KaiwaPage*3 +1]=="" && KaiwaLine[KaiwaPage*3 +2]=="")  {y = 16;}else if(KaiwaLine[KaiwaPage*3 +2]=="") {y=8;}
													if (EventStringCenter==0)
													{
														k=0;
														// k becomes the widest of the page's three lines.
														// Every line then starts at 120-k/2, so the block is
														// centred as a whole and its lines stay left-aligned
														// with one another.
														for (int a=0;a < 3; ++a){if (k < fo.StringWidth(KaiwaLine[KaiwaPage*3 +a])){k = fo.StringWidth(KaiwaLine[KaiwaPage*3 +a]);}}
														for (int a=0;a < 3; ++a)
														{
															// Each line is drawn twice: first in a light colour
															// 1 px lower as a shadow, then in the text colour on
															// top.
															g.SetColor(220,240,255);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120-k/2,108+16*(4+a) +y+1 -12);
															g.SetColor(30,70,170);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120-k/2,108+16*(4+a) +y -12);
														}
													}else{
														for (int a=0;a < 3; ++a)
														{
															// When EventStringCenter is not 0, each line is
															// centred on its own using anchor 2, with no shared
															// width.
															g.SetColor(220,240,255);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120,108+16*(4+a) +y+1 -12,2);
															g.SetColor(30,70,170);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120,108+16*(4+a) +y -12,2);
														}
													}
													if (FormUnload>0)
													{
														// The continue marker blinks every 3 ticks once
														// FormUnload is above 0.
														if (KeyAnimeT/3%2==0)
														{
															g.DrawImage(imgMain, 208,213, 60, 0, 6, 3);
														}
													}
													// This form registers a touch with the single
													// argument 2, and no per-item regions.
													GameView.AddTouch(2);
												}
												// Mode 83 draws the same event scene as mode 62. It
												// also places the unit's members behind the scene
												// figures and can show a FanService caption.
												if (ModeForm==83)
												{
													DrawWindow(g, 220,176, 11, "イベント");
													DrawBox(g, 17,66, 223,212);
													//背景画像
													g.SetClip(30,72, 180,80);
													g.DrawImage(imgEvent, 30,72, 0,0, 180,80);
													if (SceneMode == 8)
													{
														int[] deskGraph = new int[]{0,2,6,5, 14,20,21,17, 29,31,7 };
														for (int a=0;a < 11;++a)
														{
															DrawHuman(g, 31+16*a,90, deskGraph[a], 3);
														}
														
														g.DrawImage(imgEvent, 30,72+28, 0,80, 180,23);//長机
														if (SceneTimeNow >=20 && SceneTimeNow <=50){DrawFuki2(g, 72+30,70, 16);}
														if (SceneTimeNow >=40 && SceneTimeNow <=70){DrawFuki2(g, 160,70, 17);}
														if (SceneTimeNow >=70 && SceneTimeNow <=100){DrawFuki2(g, 70,70, 18);}
													}
													int[] order = new int[HumanSceneX.Length];
													for (int a=0;a < HumanSceneMax ;++a){order[a]=a;}
													for (int a=0;a < HumanSceneMax ;++a)
													{
														for (int b=a;b>0;b--)
														{
															if (HumanSceneY[order[b]] < HumanSceneY[order[b-1]])
															{
																c=order[b-1];
																order[b-1]=order[b];
																order[b]=c;
															}
															else{break;}
														}
													}
													// Unit members stand 18 px apart from x 84, 5 px
													// above the topmost scene figure (order[0] after the
													// sort). Empty slots marked -1 are skipped. Because
													// these members are drawn before the scene figures,
													// the scene figures cover them.
													for (int a=0; a < UnitZyumin[HumanIndex].Length; ++a) 
													{
														if (UnitZyumin[HumanIndex][a]==-1){continue;}
														DrawHuman(g, 84+a*18, (HumanSceneY[order[0]]/10)-28-5, ZyuminGraph[UnitZyumin[HumanIndex][a]], 3);
													}
													for (int a=0;a < HumanSceneMax ;++a)
													{
														k=(HumanSceneX[order[a]]/10)-8;
														l=(HumanSceneY[order[a]]/10)-28;
														DrawHuman(g, k,l, HumanSceneGraph[order[a]], HumanSceneAnime[order[a]]);
													}
													
													// After ClearClip, when serviceEffect is not 1, the
													// clip stays cleared, so the bubbles below are drawn
													// without the frame clip.
													g.ClearClip();
													g.SetColor(60,100,200);
													if (serviceEffect==1){
														// The caption is clipped to the band from y 157 to
														// 176 and offset vertically by PosY. The frame clip
														// is then restored for the bubbles.
														g.SetClip(30,72+85, 180,20);
														g.DrawString(FanService, 120,72+65+PosY, 2);
														g.SetClip(30,72, 180,80);
													}
													
													for (int a=0;a < HumanSceneMax ;++a)
													{
														if (HumanSceneFukiTime[order[a]]!=0)
														{
															k=(HumanSceneX[order[a]]/10)-8;
															l=(HumanSceneY[order[a]]/10)-28+HumanSceneFukiY[order[a]];
															if (HumanSceneFukiMode[order[a]]==0){DrawFuki2(g, k+8,l-24, HumanSceneFukiIndex[order[a]]);}
														}
													}
													g.SetClip(0,0,240,240);
													AddKaiwa(g, "",0,0, 14,3);
													if (SceneStringTime>0 || SceneStringTime==-1)
													{
														if (SceneStringMode==0){AddKaiwa(g, SceneStringMemo,0,0, 14,3);}
													}
													int y=0;//行数決め
													if (KaiwaPage>=(KaiwaMax-1)/3 && EventYesNo>=0) {}else if (KaiwaLine[KaiwaPage*3 +1]=="" && KaiwaLine[KaiwaPage*3 +2]=="")  {y = 16;}else if(KaiwaLine[KaiwaPage*3 +2]=="") {y=8;}
													if (EventStringCenter==0)
													{
														k=0;
														for (int a=0;a < 3; ++a){if (k < fo.StringWidth(KaiwaLine[KaiwaPage*3 +a])){k = fo.StringWidth(KaiwaLine[KaiwaPage*3 +a]);}}
														for (int a=0;a < 3; ++a)
														{
															g.SetColor(220,240,255);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120-k/2,108+16*(4+a) +y+1 -12);
															g.SetColor(30,70,170);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120-k/2,108+16*(4+a) +y -12);
														}
													}else{
														for (int a=0;a < 3; ++a)
														{
															g.SetColor(220,240,255);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120,108+16*(4+a) +y+1 -12,2);
															g.SetColor(30,70,170);g.DrawString(KaiwaLine[KaiwaPage*3 +a], 120,108+16*(4+a) +y -12,2);
														}
													}
													if (FormUnload>0)
													{
														if (KeyAnimeT/3%2==0)
														{
															g.DrawImage(imgMain, 208,213, 60, 0, 6, 3);
														}
													}
													GameView.AddTouch(2);
												}
												// In the ending scene, four side figures switch
												// poses every 15 KeyAnimeT ticks, and the centre
												// figure runs a four-pose cycle driven by FormTime.
												if (ModeForm==63)//エンドロール
												{
													DrawWindow(g, 220,170, 11,"エンディング");
													DrawBox(g, 17,85, 222,193);
													g.SetColor(30,30,30);g.DrawString("ミリオン行進曲♪", 120,70, 2);
													int pose=0;
													// h and i hold the position of each side figure in
													// turn. The two instrument overlays below are placed
													// relative to these same values.
													h=56;i=140;
													if (KeyAnimeT/15%2==0){DrawHuman(g, h,i, HelpaAboutGraph, 22);}
													else{DrawHuman(g, h,i, HelpaAboutGraph, 23);}
													
													h=80;i=136;
													if (KeyAnimeT/15%2==0){DrawHuman(g, h,i, 23, 3);g.DrawImage(imgMain, h-2,i+16-1, 131,216, 23,10);}
													else{DrawHuman(g, h,i, 23, 28);g.DrawImage(imgMain, h-2,i+16+0, 131,226, 23,10);}
													
													h=142;i=136;
													if (KeyAnimeT/15%2==0){DrawHuman(g, h,i, 37, 19);}else{DrawHuman(g, h,i, 37, 29);}
													
													h=166;i=140;
													if (KeyAnimeT/15%2==0){DrawHuman(g, h,i, 1, 12);}else{DrawHuman(g, h,i, 1, 13);}
													
													// Each pose lasts 10 ticks and the cycle repeats
													// every 40. FormTime 0-9 gives 22, 10-19 gives 23,
													// 20-29 gives 12, and 30-39 gives 13.
													if(FormTime/10%4==0){pose=22;}else if(FormTime/10%4==1){pose=23;}else if(FormTime/10%4==2){pose=12;}else if(FormTime/10%4==3){pose=13;}
													DrawHuman(g, 111,132, 39, pose);
													DrawFuki2(g, 120,132-20, 25);
													
													g.SetColor(255,179,207);g.FillRect(94,197, 52,14);
													g.SetColor(30,30,30);g.DrawString("了解", 120,198, 2);
													
													GameView.AddTouch(2);
												}
												// The talent catalog is a grid of pages with six
												// cells each, two columns by three rows, over
												// ZyuminAllList. The cell numbers count across all
												// pages.
												if (ModeForm==64)//有名人データベース
												{
													// The page count uses the same (max-1)/6+1 rule as
													// the member list. The page arrows here are always
													// registered.
													DrawWindow(g, 220, 180, 11,"タレント図鑑 "+(FormX+1)+"/"+((ZyuminAllListMax-1)/6+1));
													//ページ移動
													GameView.AddTouch(g, 1,24 -KeyAnimeT/4%3, 48, apdat_.resCom_.seb[0],3,16);
													GameView.AddTouch(g, 1,216 +KeyAnimeT/4%3, 48, apdat_.resCom_.seb[0],1,18);
													//文字ヒント
													g.SetColor(60,100,200);g.DrawString("歴代タレントの累計枚数", 120,64, 2);
													//count
													for (int a=0;a < 6;a++)
													{
														// z is the catalog index. a%2 picks the column at x
														// 16 or 122, and a/2 picks the row at y 80, 126 or
														// 172. A cell past ZyuminAllListMax gets no box and
														// no touch region.
														int z = (FormX*6+a);
														if (z < ZyuminAllListMax)
														{
															DrawBox(g, 16+106*(a%2),80+46*(a/2), 16+106*(a%2) +102,80+46*(a/2) +42);
															GameView.AddTouch(g, 3, 16+106*(a%2),80+46*(a/2), 102,42, 131072+a, TouchOption.Create().Margin(2,2,2,2));
															//スキャウトか
															if (ZyuminEnabled[ZyuminAllList[z]]==3 || ZyuminEnabled[ZyuminAllList[z]]==4 || ZyuminEnabled[ZyuminAllList[z]]==5)
															{
																if (ZyuminSyurui[ZyuminAllList[z]] == 0 || ZyuminSyurui[ZyuminAllList[z]] == 2)
																{
																	int pose = 3 + 27 * (FormTime/12%2);int smile=0;if (KeyAnimeT/2%21==0){smile=3;}
																	j=0;
																	// For ZyuminEnabled 3, the figure uses the HumanFire
																	// value of the linked human and gets the 現役 tag.
																	// Other values pass 0 in that argument.
																	if (ZyuminEnabled[ZyuminAllList[z]]==3){j=HumanFire[ZyuminHuman[ZyuminAllList[z]]];}
																	DrawHuman(g, 16+106*(a%2)+6, 80+46*(a/2)+8, ZyuminGraph[ZyuminAllList[z]], pose,j,smile);
																	fo.SetSize(10);g.SetFont(fo);
																	int tagX=16+106*(a%2)+2;
																	int tagY=80+46*(a/2)+10;
																	if (ZyuminEnabled[ZyuminAllList[z]]==3)
																	{
																		g.SetColor(255,235,235);g.FillRect(tagX-4,tagY-12-1, 28,12);
																		g.SetColor(60,100,200);g.DrawString("現役", tagX,tagY-12);
																	}
																	g.SetColor(30,30,30);g.DrawString((z+1)+"."+ZyuminName[ZyuminAllList[z]], 16+106*(a%2)+25,80+46*(a/2)+8, 1);//アイドルの名前
																	g.DrawString(Unit(ZyuminCDAllHanbai[ZyuminAllList[z]])+"枚", 16+106*(a%2)+94,80+46*(a/2)+8+18, 4);
																	fo.SetSize(0);g.SetFont(fo);
																	// The font size is restored before continue, because
																	// continue skips the restore at the end of the loop
																	// body.
																	continue;
																}
															}
															fo.SetSize(10);g.SetFont(fo);
															//文字
															g.SetColor(64,64,64);
															g.DrawString("未発見", 16+106*(a%2) +51, 80+46*(a/2)+16, 2);
															fo.SetSize(0);g.SetFont(fo);
														}
													}
													//カーソル
													g.DrawImage(imgMain, (16+106*StatusX) +92+KeyAnimeT/6%2,80+46*StatusY +8, 66,0, 16,10);
												}
												//音符表示
												for (int a=0;a<OnpuEnabled.Length;a++)
												{
													if (OnpuEnabled[a]==1){g.DrawImage(imgMain, OnpuX[a]/10,OnpuY[a]/10+OnpuJump[a]/10, 12*(OnpuSyurui[a]), 115, 12,14);}
												}
												// DM_On[1] is the second ON/OFF toggle on the first
												// debug page. When it is 1, a white strip is drawn
												// at the top left.
												if (DM_On[1]==1){g.SetColor(255,255,255);g.FillRect(0,0, 64,12);g.SetColor(50,50,50);}
												// The target overlay draws each target on the screen
												// with an isometric projection: x = (X-Y)*60/1200-8
												// and y = (X+Y)*30/1200-30, divided in integer steps
												// from left to right. For example, X 1200 and Y 0
												// give j 52 and k 0. The clip is widened beyond the
												// screen so labels near the edges are still drawn.
												if (DebugTargetPaint==1)
												{
													g.SetClip(-120,-120, 480,480);
													j=0;k=0;
													for (int a=0;a<TargetMax;a++)
													{
														// A target at 0,0 counts as unset and is skipped.
														if (TargetX[a]!=0 || TargetY[a]!=0)
														{
															j=TargetX[a]*60/12/100 -TargetY[a]*60/12/100 -8;
															k=TargetX[a]*30/12/100 +TargetY[a]*30/12/100 -30;
															//ふち
															g.SetColor(255,255,255);
															// The label is drawn four times in white, 1 px off
															// in each direction, as an outline. It is then drawn
															// in a colour set by its index: red up to 10, green
															// from 11 to 49, blue from 50.
															g.DrawString(a+"", j-6+8-1,k+12 +2+29 -12);
															g.DrawString(a+"", j-6+8+1,k+12 +2+29 -12);
															g.DrawString(a+"", j-6+8,k+12 +2+29+1 -12);
															g.DrawString(a+"", j-6+8,k+12 +2+29-1 -12);
															if (a <= 10)
															{
																g.SetColor(255,30,30);
															}else if (a <50)
															{
																g.SetColor(30,255,30);
															}
															else{
																g.SetColor(30,30,255);
															}
															g.FillRect(j-1+8,k-1+29, 3,3);
															g.DrawString(a+"", j-6+8,k+12 +2+29 -12);
														}
													}
													// The current debug target uses the same projection.
													// Its marker is red with a white centre pixel that
													// shows on every other tick, and the raw coordinates
													// are printed at the top left.
													j=DebugTargetX*60/12/100 -DebugTargetY*60/12/100 -8;
													k=DebugTargetX*30/12/100 +DebugTargetY*30/12/100 -30;
													g.SetColor(255,0,0);
													g.FillRect(j-1+8,k-1+29, 3,3);
													g.SetColor(255,255,255);
													if (KeyAnimeT %2 ==0){g.FillRect(j-1+8+1,k-1+29+1, 1,1);}
													g.SetColor(255,255,255);
													g.FillRect(0,0, 60,13);
													g.SetColor(30,30,30);
													g.DrawString(DebugTargetX+","+DebugTargetY, 4,0);
													g.SetClip(0,0,240,240);
												}
												// The sales-check debug screen lists up to 13 sales
												// entries from FormY for the selected talent. Each
												// entry shows its wait, max and new values and seven
												// condition flags.
												if (ModeForm==96)
												{
													g.SetColor(30,30,30);
													g.FillRect(0,0, 240,240);
													g.SetColor(255,255,255);
													g.DrawString("営業ﾁｪｯｸ "+ZyuminName[ZyuminList[FormX]], 120,12, 2);
													int human=ZyuminHuman[ZyuminList[FormX]];
													int syogoSum=0;
													// syogoSum is the sum of all title levels of the talent,
													// and it is compared to EigyoZSyogoMax below.
													for (j=0;j<SyogoMax;j++)
													{
														syogoSum+=ZyuminSyogoLevel[HumanZyumin[human]][j];
													}
													
													int chartRank=0;
													// The chart rank comes from the human's current sale
													// when one exists (HumanHanbai of 0 or more), its
													// HanbaiTime is 2 and its rank is positive.
													// Otherwise the talent's best rank is used.
													if (HumanHanbai[human]>=0 && HanbaiTime[HumanHanbai[human]]==2 && HanbaiChart[HumanHanbai[human]][1] > 0){
														chartRank=HanbaiChart[HumanHanbai[human]][1];
													}else{
														chartRank=ZyuminTopRank[HumanZyumin[human]];
													}
													
													for (int a=0;a < 13;++a)
													{
														j=FormY +a;
														if (j < EigyoMax)
														{
															// Names are clipped to the first 60 px so they do
															// not run into the number columns.
															g.SetClip(0,0,60+0,240);
															g.DrawString(EigyoName[j], 0,50+15*a -12);
															g.SetClip(0,0,240,240);
															
															g.SetColor(0,128,255);
															g.DrawString(""+(HumanEigyoWait[human][j]), 240-148,50+15*a -12);
															g.DrawString(""+(HumanEigyoMax[human][j]), 240-130,50+15*a -12);
															
															g.SetColor(255,255,255);
															g.DrawString(""+(HumanEigyoNew[human][j]), 240,50+15*a -12,4);
															
															// Each entry of conditions is 1 when that condition holds, and
															// the seven flags are printed 12 px apart.
															int[] conditions = new int[7];
															// Flag 0 calls Rndm on every frame it is drawn, so
															// it can change from frame to frame. It is only
															// tested when HumanEigyoMax is 0 or more.
															if (HumanEigyoMax[human][j] >= 0 && Rndm(EigyoZKakuritu[j]+HumanEigyoMax[human][j]*EigyoZBairitu[j]) == 0){conditions[0]=1;}
															// An EigyoZChart of 0 or less means no chart
															// requirement, so the flag is set. Otherwise the
															// rank must be between 1 and EigyoZChart.
															if (EigyoZChart[j]>0){if (chartRank>0 && chartRank<=EigyoZChart[j]){conditions[1]=1;}}else{conditions[1]=1;}
															// EigyoZFanIndex is split into two indices, %4 and
															// /4. For example, 6 reads ZyuminNinki[...][2][1].
															if (ZyuminNinki[HumanZyumin[human]][(EigyoZFanIndex[j]%4)][(EigyoZFanIndex[j]/4)] >= EigyoZFanHuman[j]) {conditions[2]=1;}
															if (ZyuminCDMax[HumanZyumin[human]] >= EigyoZCDMax[j]) {conditions[3]=1;}
															if (HumanRecord[human] >= EigyoZSyozoku[j]) {conditions[4]=1;}
															if (syogoSum >= EigyoZSyogoMax[j]) {conditions[5]=1;}
															if (ZyuminSyogoLevel[HumanZyumin[human]][EigyoZSyogoIndex[j]] >= EigyoZSyogoLevel[j]) {conditions[6]=1;}
															for (int b=0;b<conditions.Length;b++)
															{
																// The flags are drawn at x 128, 140, ..., 200.
																g.DrawString(conditions[b]+"", 128+6*(b*2),50+15*a -12);
															}
														}
													}
												}
												// The high-score screen has two pages chosen by
												// StatusX: best sales count on page 0 and best total
												// assets on page 1.
												if (ModeForm==91)//ハイスコア
												{
													DrawWindow(g, 200,170, 0, "ハイスコア "+(StatusX+1)+"/2");
													GameView.AddTouch(g, 1, 42 -KeyAnimeT/4%3,42 , apdat_.resCom_.seb[0],3,16);
													GameView.AddTouch(g, 1, 192 +KeyAnimeT/4%3,42 , apdat_.resCom_.seb[0],1,18);
													g.SetColor(70,84,79);g.FillRect(29,79, 182,82);
													g.DrawImage(imgEvent, 30,80, 0,0, 180,80);
													//文字ヒント
													g.SetColor(60,100,200);
													if (StatusX==0){g.DrawString("最高売上枚数", 120,60, 2);}
													else{g.DrawString("20年までの最高総資産", 120,60, 2);}
													g.SetColor(0,0,60);
													// A KirokuSuzi of 0 means no record. The figures and
													// the bubble are drawn only when the record is
													// positive, and the bubble index for each page comes
													// from fuki.
													if (KirokuSuzi[StatusX]==0){g.DrawString("記録がありません", 120,166, 2);}
													else{g.DrawString(KirokuName[StatusX], 120,166, 2);}
													if (KirokuSuzi[StatusX] >0)
													{
														g.DrawImage(imgMain, 41,151-0-1, 101,6, 14,2);//人矢印
														g.DrawImage(imgMain, 185,151-0-1, 101,6, 14,2);//人矢印
														g.DrawImage(imgYorokobi, 40,122, 16*(2+KeyAnimeT/4%2), 0, 16,29);
														g.DrawImage(imgYorokobi, 184,122, 16*(4+KeyAnimeT/4%2), 29, 16,29);
														int[] fuki=new int[]{25,3};
														DrawFuki2(g, 120,100, fuki[StatusX]);
														DrawHuman(g, 114,124, 0, 6+WalkAnime[KeyAnimeT/6%4]);
													}
													g.SetColor(200,100,60);
													// Page 0 formats its value as a count with the 枚
													// suffix. Page 1 formats it as money through YEN.
													if (StatusX==0){g.DrawString(Unit(KirokuSuzi[StatusX])+"枚", 190,184, 4);}
													else{g.DrawString(YEN("万円",KirokuSuzi[StatusX]), 190,184, 4);}
													g.SetColor(60,100,200);
													g.DrawString("ﾊｲｽｺｱ", 60,184);
												}
		
																// The sales-log debug screen shows one sales entry
																// per page. StatusX is the page number out of
																// ListMax, and List maps the page to a sales index.
																if (ModeForm==97)//営業ログ
																{
																	DrawWindow(g, 238,204, 11, "ﾃﾞﾊﾞｯｸﾞ営業確認 "+(StatusX+1)+"/"+(ListMax));
																	g.DrawImage(imgMain, 30-KeyAnimeT/8%3,29, 20, 0, 4, 8);
																	g.DrawImage(imgMain, 206+KeyAnimeT/8%3,29-0, 16, 0, 4, 8);
																	DrawBox(g, 2,67, 238,211);
																	EventGChange(4,EigyoInsideGraph[List[StatusX]]);g.DrawImage(imgEvent, 2,93, 0,0, 48,78);
																	g.SetColor(30,30,30);g.DrawString("ｸﾞﾗﾌｨｯｸ "+EigyoInsideGraph[List[StatusX]], 2,174);
																	// This AddKaiwa overload takes no Graphics. The loop
																	// after it prints KaiwaLine entries 0 through
																	// KaiwaMax inclusive.
																	AddKaiwa(EigyoMemo[List[StatusX]],0,0, 14,4);
																	g.SetColor(30,70,170);
																	for (int b=0;b<=KaiwaMax; ++b){g.DrawString(KaiwaLine[b], 60,84+15*b -12);}
																	int pose=0;
																	if(FormTime/10%4==0){pose=22;}else if(FormTime/10%4==1){pose=23;}else if(FormTime/10%4==2){pose=12;}else if(FormTime/10%4==3){pose=13;}
																	// For inside graphics 15 and 16, the figure is
																	// clipped to a height of 61 or 56 px inside the
																	// picture.
																	if (EigyoInsideGraph[List[StatusX]]==15){g.SetClip(2,93, 48,61);}
																	if (EigyoInsideGraph[List[StatusX]]==16){g.SetClip(2,93, 48,56);}
																	DrawHuman(g, 18,130, ZyuminGraph[1], pose);
																	g.SetClip(0,0,240,240);
																	g.SetColor(30,30,30);g.DrawString(EigyoName[List[StatusX]], 120,52, 2);
																	// The request image is picked from a sheet 12 frames
																	// wide: column = index%12, row = index/12, with
																	// frames 20x28.
																	g.DrawImage(imgIrai, 178,200, 20*(EigyoIraiGraph[List[StatusX]]%12),28*(EigyoIraiGraph[List[StatusX]]/12), 20,28);//依頼画像
																	g.DrawString(EigyoClient[List[StatusX]], 120,216, 2);
																}
																// The figure-check debug screen draws one graphic in
																// every pose, plus several looping animations and a
																// parameter panel.
																if (ModeForm==98)//デバッグの人の絵確認
																{
																	DrawWindow(g, 236,236, 0, "ﾃﾞﾊﾞｯｸﾞ 人の絵の確認");
																	g.SetColor(255,255,255);
																	g.FillRect(0,20, 240,240-20-1);
																	// Poses 0..11 go in three columns 17 px apart, and
																	// poses 12..31 in five columns 21 px apart, with
																	// rows 34 px apart. For example, pose 7 is at x 25,
																	// y 94.
																	for (int a=0; a<12; ++a)
																	{
																		DrawHuman(g, 8+17*(a%3), 26+34*(a/3), DebugGraphIndex, a,0, DebugHumanSmile,DebugHumanMask);
																	}
																	for (int a=0; a<20; ++a)
																	{
																		DrawHuman(g, 64+21*(a%5), 26+34*(a/5), DebugGraphIndex, 12+a,0, DebugHumanSmile,DebugHumanMask);
																	}
																	//向き歩く
																	DrawHuman(g, 16,166, DebugGraphIndex, 0+DebugHumanDirec*3+WalkAnime[KeyAnimeT/6%4], 0, DebugHumanSmile,DebugHumanMask);
																	//照れ
																	if (KeyAnimeT/10%2 == 0){DrawHuman(g, 16,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 16,200, DebugGraphIndex, 30, 0, DebugHumanSmile,DebugHumanMask);}
																	//KFC
																	if (KeyAnimeT/10%4 == 0){DrawHuman(g, 40,166, DebugGraphIndex, 22, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/10%4 == 1){DrawHuman(g, 40,166, DebugGraphIndex, 23, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/10%4 == 2){DrawHuman(g, 40,166, DebugGraphIndex, 12, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/10%4 == 3){DrawHuman(g, 40,166, DebugGraphIndex, 13, 0, DebugHumanSmile,DebugHumanMask);}
																	if (KeyAnimeT/10%2 == 0){DrawHuman(g, 40,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 40,200, DebugGraphIndex, 24, 0, DebugHumanSmile,DebugHumanMask);}
																	//ｻﾏﾚｯ
																	if (KeyAnimeT/10%2 == 0){DrawHuman(g, 64,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/10%2 == 1){DrawHuman(g, 64,166, DebugGraphIndex, 28, 0, DebugHumanSmile,DebugHumanMask);}
																	if (KeyAnimeT/20%2 == 0){DrawHuman(g, 64,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 64,200, DebugGraphIndex, 21, 0, DebugHumanSmile,DebugHumanMask);}
																	//KFJ
																	if (KeyAnimeT/20%4 == 0){DrawHuman(g, 88,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/20%4 == 1){DrawHuman(g, 88,166, DebugGraphIndex, 25, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/20%4 == 2){DrawHuman(g, 88,166, DebugGraphIndex, 26, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/20%4 == 3){DrawHuman(g, 88,166, DebugGraphIndex, 31, 0, DebugHumanSmile,DebugHumanMask);}
																	if (KeyAnimeT/4%4 == 0){DrawHuman(g, 88,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%4 == 1){DrawHuman(g, 88,200, DebugGraphIndex, 15, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%4 == 2){DrawHuman(g, 88,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%4 == 3){DrawHuman(g, 88,200, DebugGraphIndex, 20, 0, DebugHumanSmile,DebugHumanMask);}
																	//TRF
																	if (KeyAnimeT/4%12 == 0){DrawHuman(g, 112,166, DebugGraphIndex, 6, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 1){DrawHuman(g, 112,166, DebugGraphIndex, 9, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 2){DrawHuman(g, 112,166, DebugGraphIndex, 0, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 3){DrawHuman(g, 112,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 4){DrawHuman(g, 112,166, DebugGraphIndex, 6, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 5){DrawHuman(g, 112,166, DebugGraphIndex, 9, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 6){DrawHuman(g, 112,166, DebugGraphIndex, 0, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 112,166, DebugGraphIndex, 19, 0, DebugHumanSmile,DebugHumanMask);}
																	if (KeyAnimeT/4%12 == 0){DrawHuman(g, 112,200, DebugGraphIndex, 6, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 1){DrawHuman(g, 112,200, DebugGraphIndex, 9, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 2){DrawHuman(g, 112,200, DebugGraphIndex, 0, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 3){DrawHuman(g, 112,200, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 4){DrawHuman(g, 112,200, DebugGraphIndex, 6, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 5){DrawHuman(g, 112,200, DebugGraphIndex, 9, 0, DebugHumanSmile,DebugHumanMask);}else if(KeyAnimeT/4%12 == 6){DrawHuman(g, 112,200, DebugGraphIndex, 0, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 112,200, DebugGraphIndex, 29, 0, DebugHumanSmile,DebugHumanMask);}
																	//FCJ
																	if (KeyAnimeT/10%2 == 0){DrawHuman(g, 136,166, DebugGraphIndex, 27, 0, DebugHumanSmile,DebugHumanMask);}else{DrawHuman(g, 136,166, DebugGraphIndex, 28, 0, DebugHumanSmile,DebugHumanMask);}
																	//MKW
																	if (KeyAnimeT/15%2 == 0){DrawHuman(g, 160,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 158,167+14, 131,196, 23,10);}else{DrawHuman(g, 160,166, DebugGraphIndex, 28, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 158,167+15, 131,206, 23,10);}
																	if (KeyAnimeT/15%2 == 0){DrawHuman(g, 184,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 182,167+14, 131,216, 23,10);}else{DrawHuman(g, 184,166, DebugGraphIndex, 28, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 182,167+15, 131,226, 23,10);}
																	if (KeyAnimeT/15%2 == 0){DrawHuman(g, 208,166, DebugGraphIndex, 3, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 209,167, 201,23, 15,12);}else{DrawHuman(g, 208,166, DebugGraphIndex, 22, 0, DebugHumanSmile,DebugHumanMask);g.DrawImage(imgMain, 209,167-1, 201,23, 15,12);}
																	//【パラメータ】
																	int x=190, y=30;
																	g.SetColor(255,179,207);g.FillRect(x-2,y +DebugStatusY*14, 40,14);
																	g.DrawImage(imgMain, x-4-4 -KeyAnimeT/8%3,y+2+DebugStatusY*14, 20, 0, 4, 8);
																	g.DrawImage(imgMain, x+36+4 +KeyAnimeT/8%3,y+2+DebugStatusY*14, 16, 0, 4, 8);
																	g.SetColor(0,0,0);
																	g.DrawString("絵 "+DebugGraphIndex , x,y);
																	g.DrawString("表情 "+DebugHumanSmile , x,y+14);
																	g.DrawString("ﾏｽｸ  "+DebugHumanMask , x,y+28);
																	g.DrawString("向き "+DebugHumanDirec , x,y+42);
																	if (DebugVisKage==0){g.DrawString("影  ｵﾌ" , x,y+56);}else{g.DrawString("影  ON" , x,y+56);}
																	if (DebugVisNumber==0){g.DrawString("数字ｵﾌ" , x,y+70);}else{g.DrawString("数字ON" , x,y+70);}
																	// CallGraphSeibetu returning 0 shows 男; any other
																	// value shows 女ｶﾓ.
																	if (CallGraphSeibetu(DebugGraphIndex)==0){g.DrawString("男"  , x,y+84);}else{g.DrawString("女ｶﾓ"  , x,y+84);}
																}
																// The debug menu has pages chosen by DebugFormY.
																// Each menu row is 15 px high from y 35, and
																// DebugStatusY highlights one row unless DebugFormY
																// is 99.
																if (ModeForm==99)//デバッグウィンドウ
																{
																	g.SetColor(30,30,30);g.FillRect(0,0, 240,240);
																	g.SetColor(255,255,255);g.DrawString("ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ "+(DebugFormY+1), 120,12, 2);
																	if (DebugFormY!=99)
																	{
																		g.SetColor(65,65,145);g.FillRect(10,35+15*DebugStatusY, 220,15);
																	}
																	if (DebugFormY==0)
																	{
																		for (int a=0;a<2;++a)
																		{
																			// For toggles DM_On[0] and DM_On[1], a value of 1
																			// puts the red box under ON at x 139. A value of 0
																			// puts it under OFF at x 175.
																			g.SetColor(145,65,65);g.FillRect(139+36*(1-DM_On[a]),50+15*a, 24,15);
																			g.SetColor(255,255,255);
																			g.DrawString("ON    OFF", 142,65+15*a -12);
																		}
																		// DM_On[3] and DM_On[4] are 0 for off, and otherwise
																		// hold the track number plus 1. For example,
																		// DM_On[3] 5 shows bgm4.
																		if (DM_On[3]==0){g.DrawString("< 消す >", 70,83);}else{g.DrawString("< bgm"+(DM_On[3]-1)+" >", 70,83);}
																		g.SetColor(255,255,255);
																		if (DM_On[4]==0){g.DrawString("< 消す >", 70,98);}else{g.DrawString("< se"+(DM_On[4]-1)+" >", 70,98);}
																		//項目
																		g.SetColor(255,255,255);
																		g.DrawString("▼画像更新", 20,38);
																		g.DrawString("各種処理", 20,53);
																		g.DrawString("描画系測定", 20,68);
																		g.DrawString("BGM", 20,83);
																		g.DrawString("効果音", 20,98);
																		g.DrawString("<<                      >>", 20,113);
																		// DebugZougakuX labels the selected cheat action,
																		// from 0 to 23. A value outside that range shows
																		// only the arrows.
																		if (DebugZougakuX==0){g.DrawString("資金増額",38,113);}
																		else if (DebugZougakuX==1){g.DrawString("貧乏事務所に引越し",38,113);}
																		else if (DebugZougakuX==2){g.DrawString("普通事務所に引越し",38,113);}
																		else if (DebugZougakuX==3){g.DrawString("富豪事務所に引越し",38,113);}
																		else if (DebugZougakuX==4){g.DrawString("全ﾚｺｰﾄﾞ会社追加",38,113);}
																		else if (DebugZougakuX==5){g.DrawString("全ﾗｲﾌﾞ会場追加",38,113);}
																		else if (DebugZougakuX==6){g.DrawString("全営業追加",38,113);}
																		else if (DebugZougakuX==7){g.DrawString("ｺﾝｾﾌﾟﾄﾎﾟｲﾝﾄMAX",38,113);}
																		else if (DebugZougakuX==8){g.DrawString("全宣伝の追加",38,113);}
																		else if (DebugZougakuX==9){g.DrawString("目指す道のﾚﾍﾞﾙｱｯﾌﾟ",38,113);}
																		else if (DebugZougakuX==10){g.DrawString("アイテム販売が来る",38,113);}
																		else if (DebugZougakuX==11){g.DrawString("全ﾃｰﾏ表示",38,113);}
																		else if (DebugZougakuX==12){g.DrawString("全ﾃｰﾏ最高ﾚﾍﾞﾙ",38,113);}
																		else if (DebugZougakuX==13){g.DrawString("ﾚｯｽﾝの更新",38,113);}
																		else if (DebugZougakuX==14){g.DrawString("全ｸﾞｯｽﾞ追加",38,113);}
																		else if (DebugZougakuX==15){g.DrawString("事務所ﾗﾝｸｱｯﾌﾟ",38,113);}
																		else if (DebugZougakuX==16){g.DrawString("エンディング突入",38,113);}
																		else if (DebugZougakuX==17){g.DrawString("目指す道の全部表示",38,113);}
																		else if (DebugZougakuX==18){g.DrawString("音楽賞突入",38,113);}
																		else if (DebugZougakuX==19){g.DrawString("日本ミリオン大賞突入",38,113);}
																		else if (DebugZougakuX==20){g.DrawString("ｽｶｳﾄ全領域の解放",38,113);}
																		else if (DebugZougakuX==21){g.DrawString("称号とﾃｰﾏの組合せ解除",38,113);}
																		else if (DebugZougakuX==22){g.DrawString("引退の引き止めﾎﾞｰﾅｽ",38,113);}
																		else if (DebugZougakuX==23){g.DrawString("ユニット解放",38,113);}
																		
																		g.DrawString("<<                      >>", 20,128);
																		if (DebugEventX==0){g.DrawString("喜びイベント表示",38,128);}
																		else if (DebugEventX==1){g.DrawString("悲しみイベント表示",38,128);}
																		
																		g.DrawString("人の絵の確認",38,143);
																		g.DrawString("オーラ発生",38,158);
																		// DebugAddEigyoPoint is printed as well, and
																		// EigyoPointIndex maps it to an index into EigyoName
																		// for the label.
																		g.DrawString("<< 営業追加 "+DebugAddEigyoPoint+" "+EigyoName[EigyoPointIndex[DebugAddEigyoPoint]]+">>"  , 20,173);
																		g.DrawString("タレント候補を全員表示",38,188);
																		g.DrawString("全営業内容の確認"  , 38,203);
																		g.DrawString("営業の発生チェック"  , 38,218);
																	}
																	else if (DebugFormY==1)
																	{
																		g.SetColor(255,255,255);
																		g.DrawString("<< ニュース記事 >>" , 20,38);
																		g.DrawString(NewsTitle[DebugNewsX],134,38);
																		// The second debug page shows the selected news
																		// title and whether kiryokuDebug is on, where 0
																		// means OFF and any other value means ON.
																		g.DrawString("気力無限ﾓｰﾄﾞ(左右で切替)   "+((kiryokuDebug==0)?("OFF"):("ON")) , 20,53);
																	}
																}
}

		}//class
}//namespace
