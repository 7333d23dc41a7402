/*
 * Loads the game's metadata sheets (one JSON array of rows per sheet, Resources/Data/<Sheet>.json)
 * into a Catalog when it is created, and hands out value objects by id: each id is parsed once into
 * its VO type and kept. An unknown id gives null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MetadataManager
{
    public static MetadataManager Instance { get; private set; }

    const string DATA_FOLDER = "Data/";

    static readonly Dictionary<Type, string> sheetNames = new Dictionary<Type, string>
    {
        { typeof(EntityVO), Constants.SHEET_ENTITIES },
        { typeof(ItemVO), Constants.SHEET_ITEMS },
        { typeof(ResearchVO), Constants.SHEET_RESEARCH },
        { typeof(CostVO), Constants.SHEET_COSTS },
        { typeof(VfxVO), Constants.SHEET_VFX },
        { typeof(StringsVO), Constants.SHEET_STRINGS },
    };

    private Catalog catalog = new Catalog();
    private Dictionary<Type, Dictionary<string, BaseVO>> vos = new Dictionary<Type, Dictionary<string, BaseVO>>();

    public MetadataManager()
    {
        Instance = this;

        foreach (string sheetName in sheetNames.Values)
        {
            catalog.AddSheet(sheetName, new JSONObject(Resources.Load<TextAsset>(DATA_FOLDER + sheetName).text));
        }
    }

    public bool HasVO<T>(string id) where T : BaseVO, new()
    {
        return id != null && catalog.GetSheet(sheetNames[typeof(T)]).HasRow(id);
    }

    public T GetVO<T>(string id) where T : BaseVO, new()
    {
        if (!HasVO<T>(id))
        {
            return null;
        }

        Dictionary<string, BaseVO> byId;
        if (!vos.TryGetValue(typeof(T), out byId))
        {
            byId = new Dictionary<string, BaseVO>();
            vos.Add(typeof(T), byId);
        }

        BaseVO vo;
        if (!byId.TryGetValue(id, out vo))
        {
            vo = new T();
            vo.ParseRow(catalog.GetSheet(sheetNames[typeof(T)]).GetRow(id));
            byId.Add(id, vo);
        }
        return (T)vo;
    }
}
