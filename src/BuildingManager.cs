/*
 * Keeps one team's square grid of building cells around its village base and decides which empty
 * cells offer a clickable building site. Every placement goes through a cell record and calls back
 * into RefreshSites. RefreshSites recomputes which empty cells touch a living building, spawns or
 * removes site entities to match, then lights the VFX of the site nearest the base. Setup and then
 * Initialize must run before any placement, click, death or load touches the grid. Saving writes
 * grid buildings first and then off-grid ones, and loading reads them back in that same order.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Game.Scripts.Helpers;

public class BuildingManager : ManagerBase, ISaveable {
    /// <summary>
    /// Cells run from -GRID_SIZE to GRID_SIZE on both axes, so a value of 3 gives 7 by 7 = 49 cells
    /// keyed by (row, col), with (0, 0) at the centre.
    /// </summary>
    public const int GRID_SIZE = 3;
    /// <summary>
    /// Read by matching index, dx and dy give the four orthogonal neighbour offsets (-1,0), (0,1),
    /// (1,0) and (0,-1) used when opening sites next to a building.
    /// </summary>
    int[] dx = { -1, 0, 1, 0 };
    int[] dy = { 0, 1, 0, -1 };

    /// <summary>
    /// EnsureSiteIsValid reads this flag back through the player context for the cell's team; while
    /// it is false, sites in cells that would otherwise stay open are removed.
    /// </summary>
    public bool ShowBuildingSites { get; set; }
    private Dictionary<Pair<int, int>, BuildingInfo> grid;

    public TeamID TeamId { get; private set; }
    /// <summary>
    /// World units between neighbouring cells; GetPosition multiplies row and column by these.
    /// </summary>
    private const float OFFSET_ROW = 5;
    private const float OFFSET_COL = 5;
    /// <summary>
    /// Extra shift added once to every off-centre row or column, in the direction of its sign, so
    /// the gap next to the centre line is wider than the others.
    /// </summary>
    private const float OFFSET_ROW_GLOBAL = 1;
    private const float OFFSET_COL_GLOBAL = 1;
    private const int EXCLUDE_ROW = 1;
    private const int EXCLUDE_COL = 1;

    public float VillageGlobalOffsetX { get; private set; }
    public float VillageGlobalOffsetZ { get; private set; }

    private bool[,] visibleSites;

    /// <summary>
    /// Call before Initialize, because Initialize copies TeamId into every cell record and the
    /// records keep that value.
    /// </summary>
    public void Setup(TeamID teamId) {
        this.TeamId = teamId;
    }

    /// <summary>
    /// Creates a record for every cell with no building, no site entity and availability off; sites
    /// only appear after the first RefreshSites.
    /// </summary>
    public override void Initialize() {
        ShowBuildingSites = true;
        grid = new Dictionary<Pair<int, int>, BuildingInfo>();
        for (int i = (-GRID_SIZE); i <= GRID_SIZE; i++) {
            for (int j = (-GRID_SIZE); j <= GRID_SIZE; j++) {
                BuildingInfo info = new BuildingInfo();
                info.TeamId = TeamId;
                info.Row = i;
                info.Col = j;
                info.Entity = null;
                info.SiteEntity = null;
                info.MakeSiteAvailable(false);

                grid.Add(new Pair<int, int>(i, j), info);
            }
        }
    }

    /// <summary>
    /// Turns site display back on, refreshes the sites, and announces the nearest visible empty
    /// site as the selected entity; no event is sent when no site qualifies.
    /// </summary>
    public void SelectRandomVisibleEmptySite() {
        this.ShowBuildingSites = true;

        // create new building sites if needed
        RefreshSites();

        Entity buildingSiteEntity = null;
        if (TryGetRandomEmptySiteEntity(out buildingSiteEntity)) {
            Context.Me.EventManager.SendEvent(EventId.BuildingEntitySelected, buildingSiteEntity);
        }
    }

    public void ShowBuildingSiteVFX() {
        // disable vfx for all visible building sites
        for (int i = (-GRID_SIZE); i <= GRID_SIZE; i++) {
            for (int j = (-GRID_SIZE); j <= GRID_SIZE; j++) {
                Pair<int, int> rowColPair = new Pair<int, int>(i, j);
                BuildingInfo info = grid[rowColPair];
                // IsEmptySiteAndVisible requires SiteEntity to be non-null, so its GameObject can
                // be searched here without a null check.
                if (info.IsEmptySiteAndVisible()) {
                    GameObject vfxObject = Utils.FindGameObject(info.SiteEntity.GO, "VFX");
                    if (vfxObject != null) {
                        vfxObject.SetActive(false);
                    }
                }
            }
        }

        // enable the closest building site's vfx object
        Entity buildingSiteEntity = null;
        // The site picked is the one GetClosestSite returns, so after the loop above has switched
        // VFX off, the nearest site is the one whose VFX is turned back on.
        if (TryGetRandomEmptySiteEntity(out buildingSiteEntity)) {
            if (buildingSiteEntity != null) {
                GameObject vfxObject = Utils.FindGameObject(buildingSiteEntity.GO, "VFX");
                if (vfxObject != null) {
                    vfxObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Returns the visible empty site with the smallest squared distance to the team's village
    /// base; squared distance keeps the same order as true distance without a square root. On a tie
    /// the first cell found wins, scanning rows from -GRID_SIZE upward and columns within each row.
    /// Returns null when there is no game mode object, no cell qualifies, or a cell key is missing.
    /// </summary>
    private BuildingInfo GetClosestSite() {

        if (Context.Me.GameplayManager.GameModeObject == null) {
            return null;
        }

        Vector3 villageBasePos = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(TeamId);
        BuildingInfo closestInfo = null;
        float closestDist = float.MaxValue;
        for (int i = (-GRID_SIZE); i <= GRID_SIZE; i++) {
            for (int j = (-GRID_SIZE); j <= GRID_SIZE; j++) {
                Pair<int, int> rowColPair = new Pair<int, int>(i, j);
                if (!grid.ContainsKey(rowColPair)) {
                    Debug.LogErrorFormat("Cannot find building key: {0}", rowColPair);
                    return null;
                }
                BuildingInfo info = grid[rowColPair];
                if (info.IsEmptySiteAndVisible()) {
                    float currDist = Vector3.SqrMagnitude(info.GetPosition() - villageBasePos);
                    if (currDist < closestDist) {
                        closestDist = currDist;
                        closestInfo = info;
                    }
                }
            }
        }

        return closestInfo;
    }

    /// <summary>
    /// The row and column come from GetClosestSite, so the pick is the nearest visible site, not a
    /// random one; both outputs stay 0 when false is returned.
    /// </summary>
    public bool TryGetRandomEmptySiteRowCol(out int row, out int col) {
        bool returnValue = false;
        row = col = 0;

        BuildingInfo info = GetClosestSite();
        if (info != null) {
            row = info.Row;
            col = info.Col;
            returnValue = true;
        }

        return returnValue;
    }

    /// <summary>
    /// Makes the same pick as TryGetRandomEmptySiteRowCol but yields the site entity. It is
    /// non-null whenever true is returned, because GetClosestSite only accepts cells whose
    /// SiteEntity is set.
    /// </summary>
    public bool TryGetRandomEmptySiteEntity(out Entity entity) {
        bool returnValue = false;
        entity = null;

        BuildingInfo info = GetClosestSite();
        if (info != null) {
            entity = info.SiteEntity;
            returnValue = true;
        }

        return returnValue;
    }

    public override void RegisterEvents() {
        base.RegisterEvents();
        ObserveEvent(EventId.GameStarted);
        ObserveEvent(EventId.UIBuildingCreateButtonClicked);
        ObserveEvent(EventId.EntityDied);
        ObserveEvent(EventId.GroundTapped);
        ObserveEvent(EventId.GameModeSet);
    }

    /// <summary>
    /// Button clicks and deaths are only acted on by the manager whose team is the local player's
    /// team; other teams' managers ignore them.
    /// </summary>
    public override void OnEvent(EventId eventId, GameEvent args) {
        switch (eventId) {
            case EventId.GameStarted:
                OnGameStarted(args.BoolValue);
                break;
            case EventId.UIBuildingCreateButtonClicked:
                if (TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
                    OnBuildingCreateButtonClicked(args);
                }
                break;
            case EventId.EntityDied:
                if (TeamId == Context.Me.PlayerContextManager.LocalPlayerTeamId) {
                    OnBuildingDestroyed(args);
                }
                break;
            default:
                break;
        }
    }

    private void HideBuildingSites() {
    }

    /// <summary>
    /// The event carries the clicked site entity, and the building type id in StringValue. Cost is
    /// checked before building and consumed only after a building entity exists, so a failed
    /// placement spends nothing.
    /// </summary>
    private void OnBuildingCreateButtonClicked(GameEvent args) {
        Entity siteEntity = args.Entity;
        if (siteEntity == null) {
            return;
        }

        HideBuildingSites();

        // get vo
        EntityVO vo = BaseVO.GetVO<EntityVO>(args.StringValue);

        // if the player has enough resource, then consume the resource
        ResourceManager resourceManager = Context.Me.PlayerContextManager.GetPlayer(this.TeamId).ResourceManager;
        if (resourceManager.IsCostAffordable(vo.CostId)) {

            // The grid position given to the site entity when it was spawned picks the cell to
            // build in.
            BuildingComponent buildingComponent = siteEntity.Get<BuildingComponent>(ComponentType.BuildingComponent);
            Entity building;
            if (TryCreateBuildingHelper(args.StringValue, buildingComponent.Row, buildingComponent.Col, Vector3.zero, out building) &&
                building != null) {
                resourceManager.TryConsumingCost(vo.CostId, building);
            }
        }
    }

    /// <summary>
    /// Places a building of the given type in cell (row, col) and ignores pos. Its signature
    /// matches the callback LoadBuildingEntity takes, so saved grid buildings are rebuilt here too.
    /// Logs and returns false when the cell lies outside the grid.
    /// </summary>
    private bool TryCreateBuildingHelper(string buildingType, int row, int col, Vector3 pos, out Entity buildingEntity) {
        bool returnValue = false;
        buildingEntity = null;
        Pair<int, int> rowColPair = new Pair<int, int>(row, col);
        if (grid.ContainsKey(rowColPair)) {
            BuildingInfo info = grid[rowColPair];
            buildingEntity = info.CreateBuilding(buildingType, RefreshSites);
            returnValue = true;
        } else {
            Debug.LogErrorFormat("Building site not found at {0}:{1}", row, col);
        }

        return returnValue;
    }

    /// <summary>
    /// Only deaths of this team's grid buildings clear a cell; dead site entities (EmptySite) and
    /// non-grid buildings are skipped. The refresh afterwards can close neighbouring sites that
    /// relied on this building and can reopen this cell if a neighbour still stands.
    /// </summary>
    private void OnBuildingDestroyed(GameEvent args) {
        Entity entity = args.Entity;
        BuildingComponent comp = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
        if (comp != null && comp.BuildingType != BuildingType.EmptySite && entity.TeamId == TeamId &&
                !comp.IsNonGridBuilding()) {
            Pair<int, int> rowColPair = new Pair<int, int>(comp.Row, comp.Col);
            if (grid.ContainsKey(rowColPair)) {
                BuildingInfo info = grid[rowColPair];
                info.Entity = null;
            } else {
                Debug.LogErrorFormat("Building site not found at {0}:{1}", comp.Row, comp.Col);
            }

            RefreshSites();
        }
    }

    private void OnGameStarted(bool isSavedGame) {
    }

    /// <summary>
    /// Places the town centre in the centre cell (0, 0); the dictionary indexer throws if
    /// Initialize has not filled the grid.
    /// </summary>
    public Entity CreateVillageFire() {
        Pair<int, int> rowColPair = new Pair<int, int>(0, 0);
        return grid[rowColPair].CreateBuilding("bldTownCenter", RefreshSites);
    }

    /// <summary>
    /// Starting layout: town centre at (0, 0), a tree at (0, -1) and a farm at (0, 1). Each
    /// placement refreshes the sites, so the cells around them open as the buildings appear.
    /// </summary>
    public void CreateGameStartBuildings() {
        CreateVillageFire();

        Pair<int, int> rowColPair = new Pair<int, int>(0, -1);
        grid[rowColPair].CreateBuilding("bldTree", RefreshSites);

        rowColPair = new Pair<int, int>(0, 1);
        grid[rowColPair].CreateBuilding("bldFarm", RefreshSites);
    }

    private void CreateStatue(int i, int j, string uid) {
        Pair<int, int> rowColPair = new Pair<int, int>(i, j);
        grid[rowColPair].CreateBuilding(uid, RefreshSites);
    }

    /// <summary>
    /// Builds in the open cell nearest the village base and returns null, building nothing, when no
    /// site is visible.
    /// </summary>
    public Entity CreateBuildingAtAvailableSite(string uid) {
        // Create a building
        Entity building = null;
        int row = 0, col = 0;
        if (TryGetRandomEmptySiteRowCol(out row, out col)) {
            Pair<int, int> rowColPair = new Pair<int, int>(row, col);
            building = grid[rowColPair].CreateBuilding(uid, RefreshSites);
        }

        return building;
    }

    /// <summary>
    /// Order matters: the availability flags must be recomputed before site entities are spawned or
    /// removed from them, and the VFX pass works on the site entities that step leaves in place.
    /// </summary>
    private void RefreshSites() {
        MakeAdjacentSitesVisible();
        CreateSitesAndEnsureValid();
        ShowBuildingSiteVFX();
    }

    /// <summary>
    /// First clears availability on every empty cell, then reopens the empty orthogonal neighbours
    /// of each living building. Only buildings with both |row| and |col| below the game mode's
    /// maximum spread sites. With a maximum of 2, a building at (1, 0) opens (2, 0), but a building
    /// at (2, 0) opens nothing. The ContainsKey check drops neighbours beyond ±GRID_SIZE.
    /// </summary>
    private void MakeAdjacentSitesVisible() {
        foreach (KeyValuePair<Pair<int, int>, BuildingInfo> kvp in grid) {
            BuildingInfo info = kvp.Value;
            if (!info.Entity.IsValidAndAlive()) {
                info.MakeSiteAvailable(false);
            }
        }

        for (int i = (-GRID_SIZE); i <= GRID_SIZE; i++) {
            for (int j = (-GRID_SIZE); j <= GRID_SIZE; j++) {
                Pair<int, int> rowColPair = new Pair<int, int>(i, j);
                BuildingInfo info = grid[rowColPair];
                if (info.Entity.IsValidAndAlive()) {
                    int maxBuildingSize = Context.Me.GameplayManager.GameModeObject.GetMaxBuildingSiteRowColSize(TeamId);
                    if (Mathf.Abs(i) < maxBuildingSize && Mathf.Abs(j) < maxBuildingSize) {
                        for (int k = 0; k <= 3; ++k) {
                            Pair<int, int> nextRowColPair = new Pair<int, int>(i + dx[k], j + dy[k]);
                            if (grid.ContainsKey(nextRowColPair)) {
                                BuildingInfo nextInfo = grid[nextRowColPair];
                                if (!nextInfo.Entity.IsValidAndAlive()) {
                                    nextInfo.MakeSiteAvailable(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each open cell without a living site entity, spawns a site entity while the game mode
    /// shows sites, and tags it with the cell's row and column so a click can find the cell.
    /// EnsureSiteIsValid then removes sites that should no longer exist.
    /// </summary>
    private void CreateSitesAndEnsureValid() {
        foreach (KeyValuePair<Pair<int, int>, BuildingInfo> kvp in grid) {
            BuildingInfo info = kvp.Value;

            // create building sites if necessary
            if (info.IsSiteAvailable && !info.SiteEntity.IsValidAndAlive() && Context.Me.GameplayManager.GameModeObject.ShouldShowBuildingSites(TeamId)) {
                Entity siteEntity = Context.Me.SpawnManager.SpawnBuilding("bldBuildingSite", info.GetPosition(), 0f, true, TeamId);
                siteEntity.Get<BuildingComponent>(ComponentType.BuildingComponent).SetGridPosition(info.Row, info.Col);
                info.SiteEntity = siteEntity;
            }

            info.EnsureSiteIsValid();
        }

    }

    /// <summary>
    /// Per-cell record: Entity is the building in the cell and SiteEntity is the clickable
    /// placeholder shown while the cell is open. CreateBuilding closes the cell and removes its
    /// site when a building is placed.
    /// </summary>
    private class BuildingInfo {
        public Entity Entity { get; set; }
        public Entity SiteEntity { get; set; }
        public bool IsSiteAvailable { get; private set; }

        public int Row { get; set; }
        public int Col { get; set; }
        public TeamID TeamId { get; set; }

        /// <summary>
        /// Maps a cell to world space with y = 0. For Row 2, Col -1 in a single-village mode, x =
        /// 2*5 + 1 = 11 and z = -1*5 - 1 = -6, while (0, 0) maps to the origin. With multiple
        /// villages, the village base x and z are added so each team's grid sits around its own
        /// base.
        /// </summary>
        public Vector3 GetPosition() {
            Vector3 villageBasePos = Context.Me.GameplayManager.GameModeObject.GetVillageBasePos(TeamId);

            float x = (Row * OFFSET_ROW);
            float z = (Col * OFFSET_COL);
            float offsetRow = (Row != 0 ? Mathf.Sign(Row) * OFFSET_ROW_GLOBAL : 0f) +
                (Context.Me.GameplayManager.GameModeObject.HasMultipleVillages() ? villageBasePos.x : 0f);
            float offsetCol = (Col != 0 ? Mathf.Sign(Col) * OFFSET_COL_GLOBAL : 0f) +
                (Context.Me.GameplayManager.GameModeObject.HasMultipleVillages() ? villageBasePos.z : 0f);

            return new Vector3(x + offsetRow, 0, z + offsetCol);
        }

        /// <summary>
        /// Spawns the building and records its cell, then closes the cell and removes its site.
        /// Only after that does it call back into the manager to recompute neighbouring sites, and
        /// then it announces BuildingCreated.
        /// </summary>
        public Entity CreateBuilding(string uid, System.Action refreshSites) {
            this.Entity = Context.Me.SpawnManager.SpawnBuilding(uid, GetPosition(), 0, false, TeamId);
            Entity.Get<BuildingComponent>(ComponentType.BuildingComponent).SetGridPosition(Row, Col);

            IsSiteAvailable = false;
            EnsureSiteIsValid();
            refreshSites();
            Context.Me.EventManager.SendEvent(EventId.BuildingCreated, this.Entity);
            return this.Entity;
        }

        public bool IsEmptySiteAndVisible() {
            return !Entity.IsValidAndAlive() && SiteEntity != null && IsSiteAvailable;
        }

        /// <summary>
        /// Availability can only turn on for an empty cell while the game mode shows sites; every
        /// other call turns it off.
        /// </summary>
        public void MakeSiteAvailable(bool visible) {
            if (visible && !Entity.IsValidAndAlive() && Context.Me.GameplayManager.GameModeObject.ShouldShowBuildingSites(TeamId)) {
                IsSiteAvailable = visible;
            } else {
                IsSiteAvailable = false;
            }
        }

        /// <summary>
        /// Deactivates and forgets the site entity when the cell is closed, when the team's manager
        /// hides sites, or when the game mode hides them; an open cell keeps its site.
        /// </summary>
        public void EnsureSiteIsValid() {
            if (!IsSiteAvailable ||
                !Context.Me.PlayerContextManager.GetPlayer(TeamId).BuildingManager.ShowBuildingSites ||
                !Context.Me.GameplayManager.GameModeObject.ShouldShowBuildingSites(TeamId)) {
                if (SiteEntity != null) {
                    SiteEntity.Deactivate(false);
                    SiteEntity = null;
                }
            }
        }
    }

    public override void Destroy() {
        grid.Clear();
        base.Destroy();
    }

    #region ISaveable
    /// <summary>
    /// Reads grid buildings and then off-grid ones, the same order Save writes them.
    /// </summary>
    public void Load(ES2Reader reader) {
        LoadGridBuildings(reader);
        LoadIndependedntBuildings(reader);
    }

    public void Save(ES2Writer writer) {
        SaveGridBuildings(writer);
        SaveIndependentBuildings(writer);
    }

    /// <summary>
    /// The count read first gives the number of building records that follow. Each record is
    /// rebuilt in its saved cell through TryCreateBuildingHelper, which spends no resources.
    /// </summary>
    private void LoadGridBuildings(ES2Reader reader) {
        int buildingCount = reader.Read<int>();
        Debug.LogFormat("Read building count: {0}", buildingCount);

        for (int i = 0; i < buildingCount; ++i) {
            EntityUtils.LoadBuildingEntity(reader, TryCreateBuildingHelper);
        }
    }

    /// <summary>
    /// The count written covers only cells holding a living building; each cell's entity is then
    /// handed to SaveBuildingEntity together with its row and column.
    /// </summary>
    private void SaveGridBuildings(ES2Writer writer) {
        int buildingCount = 0;
        foreach (KeyValuePair<Pair<int, int>, BuildingInfo> kvp in grid) {
            if (kvp.Value.Entity.IsValidAndAlive()) {
                buildingCount += 1;
            }
        }

        writer.Write(buildingCount);
        Debug.LogFormat("Write building count: {0}", buildingCount);
        foreach (KeyValuePair<Pair<int, int>, BuildingInfo> kvp in grid) {
            BuildingInfo info = kvp.Value;
            EntityUtils.SaveBuildingEntity(writer, info.Entity, info.Row, info.Col);
        }
    }

    private void LoadIndependedntBuildings(ES2Reader reader) {
        int buildingCount = reader.Read<int>();
        Debug.LogFormat("Read independent building count: {0}", buildingCount);

        for (int i = 0; i < buildingCount; ++i) {
            EntityUtils.LoadBuildingEntity(reader, LoadIndependentBuildingEntityHelper);
        }
    }

    /// <summary>
    /// Off-grid buildings are respawned at their saved position; row and column are ignored and the
    /// result is true in every case.
    /// </summary>
    private bool LoadIndependentBuildingEntityHelper(string buildingType, int row, int col, Vector3 pos, out Entity buildingEntity) {
        buildingEntity = Context.Me.SpawnManager.SpawnBuilding(buildingType, pos, TeamId);
        return true;
    }

    /// <summary>
    /// The same predicate drives both the count and the iteration, so the count written matches the
    /// records that follow. Enemy tower spawners are left out of the save.
    /// </summary>
    private void SaveIndependentBuildings(ES2Writer writer) {
        List<Entity> entityList = Context.Me.TeamManager.GetTeam(TeamId).EntityList;
        writer.Write(EntityUtils.GetEntityCount(entityList, IsNonGridBuildingAndNotEnemyTowerSpawner));
        EntityUtils.IterateThroughEntityList(entityList, IsNonGridBuildingAndNotEnemyTowerSpawner, SaveIndependentBuilding, writer);
    }

    private void SaveIndependentBuilding(ES2Writer writer, Entity entity) {
        Debug.LogFormat("Write independent building: {0}", entity.TypeId);
        BuildingComponent buildingComp = entity.Get<BuildingComponent>(ComponentType.BuildingComponent);
        EntityUtils.SaveBuildingEntity(writer, entity, buildingComp.Row, buildingComp.Col);
    }

    private bool IsNonGridBuildingAndNotEnemyTowerSpawner(Entity entity) {
        return EntityUtils.IsNonGridBuilding(entity) && !EntityUtils.IsBuildingType(entity, BuildingType.EnemyTowerSpawner, TeamId);
    }
    #endregion ISaveable
}
