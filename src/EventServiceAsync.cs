using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using LitJson;
using UnityEngine;

/// <summary>
/// The client of the event server, at the game server's address (MiDaSiService.HTTP_IP): each request is sent as
/// JSON to "event/" and its command, and the callback gets the answer read into its message type, or null when the
/// server gives none.
/// </summary>
public class EventServiceAsync
{
	public void getActiveEventInfoList(OnGetActiveEventInfoList callback) {
		callback(Send<GetActiveEventInfoListResult>("getActiveEventInfoList", new GetActiveEventInfoListParam()));
	}

	public void getAllEventInfo(int eventId, OnGetAllEventInfo callback) {
		GetAllEventInfoParam param = new GetAllEventInfoParam();
		param.eventId = eventId;
		callback(Send<EventInfo>("getAllEventInfo", param));
	}

	public void getServerTime(OnGetServerTime callback) {
		callback(Send<GetServerTimeResult>("getServerTime", new GetServerTimeParam()));
	}

	public void joinEvent(string openId, int eventId, string userName, string userIcon, OnJoinEvent callback) {
		JoinEventParam param = new JoinEventParam();
		param.openId = openId;
		param.eventId = eventId;
		param.userName = userName;
		param.userIcon = userIcon;
		callback(Send<JoinEventResult>("joinEvent", param));
	}

	public void getEventTopN(string openId, int eventId, int topN, OnGetEventTopN callback) {
		GetEventTopNParam param = new GetEventTopNParam();
		param.openId = openId;
		param.eventId = eventId;
		param.topN = topN;
		callback(Send<GetEventTopNResult>("getEventTopN", param));
	}

	public void updateScore(UpdateScoreParam param, OnUpdateScore callback) {
		callback(Send<UpdateScoreResult>("updateScore", param));
	}

	// The player's rank in the event (the answer's count).
	public void getUserRank(string openId, int eventId, OnGetUserRank callback) {
		GetUserRankParam param = new GetUserRankParam();
		param.eventId = eventId;
		param.openId = openId;
		callback(Send<GetUserRankResult>("getUserRank", param));
	}

	private T Send<T>(string command, Serializable param) {
		WWW answer = new WWW(MiDaSiService.HTTP_IP + "event/" + command, System.Text.Encoding.UTF8.GetBytes(JsonMapper.ToJson(param)));
		return answer.error != null ? default(T) : (T)Read(JsonMapper.ToObject(answer.text), typeof(T));
	}

	/// <summary>
	/// LitJson cannot fill the messages' IList fields itself, so the answer is read into them field by field.
	/// </summary>
	private static object Read(JsonData data, Type type) {
		if (data == null) {
			return null;
		}
		if (data.IsArray) {
			Type item = type.GetGenericArguments()[0];
			IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
			for (int i = 0; i < data.Count; i++) {
				list.Add(Read(data[i], item));
			}
			return list;
		}
		if (data.IsObject) {
			object message = Activator.CreateInstance(type);
			foreach (string key in data.Keys) {
				FieldInfo field = type.GetField(key);
				if (field != null) {
					field.SetValue(message, Read(data[key], field.FieldType));
				}
			}
			return message;
		}
		if (type == typeof(DateTime)) {
			return DateTime.Parse((string)data, CultureInfo.InvariantCulture);
		}
		return Convert.ChangeType(data.ToString(), type, CultureInfo.InvariantCulture);
	}
}
