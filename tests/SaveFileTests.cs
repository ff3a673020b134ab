/*
 * Round-trips the player record through the save file at the persistent data path and checks that
 * a missing file yields the default record.
 */
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;
using Xunit;

public class SaveFileTests : GameTest
{
    [Fact]
    public void Serialize_writes_a_string_record_that_deserialize_reads_back()
    {
        string json = JsonUtility.ToJson(new data_class { coins = 7, selected_is = 3, wings_unlocked = true });
        player_behaviour.serialize(json);

        Assert.Equal(json, player_behaviour.deserialize());
        string path = Application.persistentDataPath + "/DataFile.dat";
        byte[] bytes = File.ReadAllBytes(path);
        Assert.Equal(0, bytes[0]);
        Assert.Equal(6, bytes[17]);

        // After the first byte of the file is changed, deserialize throws a SerializationException
        // instead of returning the string.
        bytes[0] = 1;
        File.WriteAllBytes(path, bytes);
        Assert.Throws<SerializationException>(() => player_behaviour.deserialize());
    }

    [Fact]
    public void A_new_player_without_a_save_reads_the_default_data()
    {
        Assert.Equal(JsonUtility.ToJson(new data_class()), player_behaviour.deserialize());
    }
}
