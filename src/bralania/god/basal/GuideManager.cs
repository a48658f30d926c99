using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.battlestage;
using bralania.god.drama;
using bralania.god.server;

namespace bralania.god.basal
{
    public class GuideManager
    {
        private Dictionary<int, Guide> guideMap;

        private Dictionary<int, GuideStep> guideStepMap;

        private Guide curGuide;

        private GuideStep curStep;

        private uint showID;

        private bool doing;

        private HashSet<int> loadedSet = new HashSet<int>();

        private int guideID;

        private int stepID;

        private float requestTime;

        private int sendStepID;

        private GuideManager()
        {
            this.requestTime = God.GetPValue().GetInt("GUIDE_REQUEST_TIME",0);
            this.requestTime = this.requestTime/1000.0f;
        }

        public static GuideManager Create()
        {
            return new GuideManager();
        }

        public void Start()
        {
            string text = God.GetConfigText("GuideConfig");
            ModelPackage<Guide> package = God.JsonToObject<ModelPackage<Guide>>(text);
            guideMap = new Dictionary<int, Guide>();

            foreach (Guide guide in package.ModelList)
            {
                guideMap[guide.ID] = guide;
            }

            if (God.ScreenRatioType == GodScreenRatioType.R1609)
            {
                text = God.GetConfigText("GuideStepConfig_R1609");
            }
            else
            {
                #if UNITY_IPHONE
                text = God.GetConfigText("GuideStepConfig_R1609");
                #else
                text = God.GetConfigText("GuideStepConfig_R1610");
                #endif
            }

            ModelPackage<GuideStep> stepPackage = God.JsonToObject<ModelPackage<GuideStep>>(text);
            guideStepMap = new Dictionary<int, GuideStep>();

            foreach (GuideStep step in stepPackage.ModelList)
            {
                guideStepMap[step.ID] = step;
            }

            string remoteDB = God.RemoteDBManager.GetRemoteDB(RemoteDBType.GUIDE);

		    //检查老账号状态
			if(!string.IsNullOrEmpty(remoteDB)){
                string[] list = remoteDB.Split(',');

                for (int index = 0; index < list.Length; index += 2)
                {
                    int iDKey = Convert.ToInt32(list[index]);

                    if (guideMap.ContainsKey(iDKey))
                    {
                        int value = Convert.ToInt32(list[index + 1]);
                        Guide guide = guideMap[iDKey];

                        guide.InitProgress(value);

                        guide.CheckLevel();
                    }
                }
            }

            //开始监听各种事件
            AppContext g = God.Context;
            g.GetMainEvents().onWillEnterManor.Add(FirstDramaCompletedHandler);

            g.GetPlayerEvents().onPlayerUpgraded.Add(PlayerUpgradedHandler);

            God.Events.BattleStage.onReadyToStartBattle.Add(BattleStageCreatedHandler);

            God.Events.BattleStage.onBattleFinished.Add(BattleStageFinishHandler);

            God.Events.BattleStage.onStageClosed.Add(BattleStageClosedHandler);

            g.GetFighterEvents().onFighterEquiped.Add(EquipedHandler);

            God.Events.Drama.onAfterDrama.Add(DramaAfterActionHandler);

            God.Events.View.onClosed.Add(ViewCloseHandler);

            God.Events.View.onOpened.Add(ViewOpenHandler);

            g.GetCampaignEvents().onOpenNewChapter.Add(OpenNewChapterHandler);


			//检查当前应该显示新手引导的步骤
			this.curGuide = this.CheckGuide ();
			this.ShowGuide ();

            God.RunFiber(RequestSendData(), 0f);
        }

        IEnumerator RequestSendData()
        {
            yield return new WaitForSeconds(1.0f);

            while (true)
            {
                float start = Time.unscaledTime;

                float now = start;

                while (now - start < this.requestTime)
                {
                    yield return null;
                    now = Time.unscaledTime;
                }

                while (God.IsInBattle && God.CurrBattleStage.Battlefield.Type != BattleType.DRAMA)
                {
                    yield return null;
                }

                if (sendStepID > 0)
                {
                    ServiceCatcher catcher = Catcher.ForService();
                    God.GetService<PlayerService>().UpdateGuideStep(sendStepID, catcher.Callback);
                    //挂起等待上面请求的结果
                    yield return catcher;

                    sendStepID = 0;
                }
            }
        }

        // 第一次进入当前游戏，用于显示开始的剧情。
        public bool FirstDramaCompleted { get; set; }

        public bool Battled { get; set; }
		
		public bool BattleFail{ get; set; }

        public bool MenuOpend { get; set; }

        public int DramaGroupID { get; set; }

        public int DramaID { get; set; }


        public Guide GetGuide(int ID)
        {
            Guide guide;
            if (this.guideMap.TryGetValue(ID, out guide))
            {
                return guide;
            }

            return null;
        }

        public GuideStep GetGuideStep(int ID)
        {
            GuideStep guideStep;
            if (this.guideStepMap.TryGetValue(ID, out guideStep))
            {
                return guideStep;
            }

            return null;
        }

        public bool CheckStarted(int guideID, int stepID)
        {
            return this.guideID == guideID && this.stepID == stepID;
        }

        public Guide CurGuide
        {
            get { return this.curGuide; }
        }

        public GuideStep CurStep
        {
            get { return this.curStep; }
        }

        public void DoNextStep()
        {
            int curGuideID = this.curGuide.ID;
            int curStepID = this.curStep.ID;

			if(this.curStep.SaveStep){
				God.RemoteDBManager.ChangeRemoteDB(RemoteDBType.GUIDE, this.Change2RemoteDB());
			}

            if (this.curStep.SendData)
            {
                this.sendStepID = this.curStep.ID;
            }

            this.curGuide.DoNext();

            if (this.curGuide.State == GuideState.END)
            {
                God.RemoteDBManager.ChangeRemoteDB(RemoteDBType.GUIDE, this.Change2RemoteDB());

                this.curGuide = this.CheckGuide();
            }

            God.Events.Guide.onGuideDisappeared.Trigger(this, GuideArgs.Create(curGuideID, curStepID));
			this.doing = false;
            this.ShowGuide();
        }

        private Guide CheckGuide()
        {
            Guide guide = null;
            foreach (Guide g in this.guideMap.Values)
            {
                g.CheckLevel();
                if(g.State == GuideState.STARTING || g.State == GuideState.UNDER_WAY){
					guide = g;
					break;
				}
				if (g.State != GuideState.END && g.Satisfy)
				{
					if(g.DefaultStepIDs.Count > 0){
						g.State = GuideState.STARTING;
					} else {
						g.State = GuideState.UNDER_WAY;
					}
					guide = g;
					break;
				}

            }
            return guide;
        }

        private void ShowGuide()
        {
            if (!doing && this.curGuide != null)
            {
                this.curStep = this.guideStepMap[this.curGuide.CurStepID];

                if (showID > 0)
                {
                    God.StopFiber(showID);
					doing = false;
                    showID = 0;
                }

				doing = true;
                showID = God.RunFiber(DoShowGuide, 0f);
            }
        }

        private void EquipedHandler(core.EventInfo<FighterEquipedArgs, object> info)
        {
            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();
        }

        private void OpenNewChapterHandler(core.EventInfo<OpenNewChapterArgs, object> info)
        {
            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();
        }

        private void FirstDramaCompletedHandler(core.EventInfo<EventArgs, object> info)
        {
            this.FirstDramaCompleted = true;

            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();

            //FirstDrama完成后之触发一次即可
            God.Context.GetMainEvents().onWillEnterManor.Remove(FirstDramaCompletedHandler);
        }

        private void BattleStageCreatedHandler(core.EventInfo<object, StageBattlefield> info)
        {
            this.Battled = true;
            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();
        }

        private void DramaAfterActionHandler(core.EventInfo<object, Drama> info)
        {
            this.DramaGroupID = info.Sender.GroupID;
            this.DramaID = info.Sender.ID;

            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();
        }

        private void BattleStageClosedHandler(core.EventInfo<object, BattleStage> info)
        {
			if(this.curGuide == null) {
				curGuide = CheckGuide();
			}

            this.ShowGuide();
        }

        private void BattleStageFinishHandler(core.EventInfo<object, StageBattlefield> info)
        {
            this.Battled = false;
			this.BattleFail = info.Sender.Type != BattleType.TOTEM_SECRET  && info.Sender.Winner == Camp.DEFEND;
            if (this.curGuide == null)
            {
                this.curGuide = this.CheckGuide();
            }

            this.ShowGuide();
        }

        private void PlayerUpgradedHandler(core.EventInfo<PlayerUpgradedArgs, object> info)
        {
			if(this.curGuide != null){
				this.curGuide.CheckLevel();
				
				if(this.curGuide.State == GuideState.END){
					this.curGuide = null;
				}
			}

			if (this.curGuide == null)
			{
				this.curGuide = this.CheckGuide();
			}
			
			this.ShowGuide();
        }

        private void ViewOpenHandler(core.EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key == ViewKeys.GUIDE_MASK_VIEW
                || info.Sender.Key == ViewKeys.GUIDE_VIEW
                || info.Sender.Key == ViewKeys.RECONNECTING_VIEW
                || info.Sender.Key == ViewKeys.GUIDE_ANIME_VIEW)
            {

            }
            else
            {
                if (this.curGuide == null)
                {
                    this.curGuide = this.CheckGuide();
                }

                this.ShowGuide();
            }
        }

        private void ViewCloseHandler(core.EventInfo<ViewEventArgs, View> info)
        {
            if (info.Sender.Key == ViewKeys.GUIDE_MASK_VIEW
                || info.Sender.Key == ViewKeys.GUIDE_VIEW
                || info.Sender.Key == ViewKeys.GUIDE_ANIME_VIEW)
            {

            }
            else
            {
                if (this.curGuide == null)
                {
                    this.curGuide = this.CheckGuide();
                }

                this.ShowGuide();
            }
        }

        private string Change2RemoteDB()
        {
            string str = string.Empty;
            int index = 0;
            foreach (Guide guide in guideMap.Values)
            {
                if (index == 0)
                {
                    str += guide.Change2RemoteDB();
                }
                else
                {
                    str = str + "," + guide.Change2RemoteDB();
                }
                index++;
            }

            return str;
        }

        private IEnumerator DoShowGuide()
        {
            if (this.curStep.Completed)
            {
                God.Events.Guide.onGuideAppearing.Trigger(this, GuideArgs.Create(this.curGuide.ID, this.curStep.ID));
                this.guideID = this.curGuide.ID;
                this.stepID = this.curStep.ID;
                this.DoNextStep();
            }
            else if (this.curStep.Satisfy)
            {
				if(this.curStep.BuildingType != string.Empty) {
					God.Events.Guide.onBuildingShowed.Trigger(this, GuideArgs.Create(this.curGuide.ID,  this.curStep.ID));
				}
				if(this.curStep.GetDisplayType() != GuideDisplayType.EMPTY){
					God.ViewManager.OpenView(ViewKeys.GUIDE_MASK_VIEW, null);
				}

				if(curStep.DelayTime > 0){
					yield return new WaitForSeconds(curStep.DelayTime/ 1000.0f);
				}

                God.Events.Guide.onGuideAppearing.Trigger(this, GuideArgs.Create(this.curGuide.ID, this.curStep.ID));
                this.guideID = this.curGuide.ID;
                this.stepID = this.curStep.ID;

                if(curStep.NeedAnime){
					God.ViewManager.OpenView(ViewKeys.GUIDE_ANIME_VIEW, null);
				}
				if(this.curStep.GetDisplayType() != GuideDisplayType.EMPTY){
					God.ViewManager.OpenView(ViewKeys.GUIDE_VIEW, null);

					if(this.curStep.GuideStepParam != null){
						God.ViewManager.OpenView(ViewKeys.INTRODUCE_BOX, null);
					}
				}else{
					//开始执行引导相关操作，并立即进入下一个步骤
					this.curStep.DoStep();
					God.ViewManager.CloseView(ViewKeys.GUIDE_MASK_VIEW);

					DoNextStep();
				}

            }
            else {
                doing = false;
            }
        }
    }
}
