using System.Windows.Forms;

namespace PELDEBEX.Client.Map.IProvider
{
    /// <summary>
    /// Interface định nghĩa các hành vi chính của provider bản đồ.
    /// Đối với các provider không có sẵn tính năng tương ứng, để trống phần thân hàm.
    /// </summary>
    public interface IMapProvider
    {
        /// <summary>
        /// Trả về control trên giao diện của chương trình có vai trò hiển thị bản đồ.
        /// </summary>
        Control Ctrl { get; }

        /// <summary>
        /// Hiển thị bản đồ giao thông, nếu có.
        /// </summary>
        void ShowTraffic();

        /// <summary>
        /// Thêm địa chỉ vào bản đồ.
        /// </summary>
        /// <returns>Trả về false nếu không tìm thấy tọa độ của địa chỉ trên.</returns>
        bool AddLocation(Location location);

        /// <summary>
        /// Loại bỏ một địa chỉ vào bản đồ.
        /// </summary>
        void RemoveLocation(int index);

        /// <summary>
        /// Tâm bản đồ là tọa độ.
        /// </summary>
        void CenterLocation(Location location);

        /// <summary>
        /// Hiển thị đường đi.
        /// </summary>
        void ShowRoute(Location[] locations);

        /// <summary>
        /// Xóa đường đi.
        /// </summary>
        void ClearRoute();

        /// <summary>
        /// Chức năng in bản đồ, nếu có.
        /// </summary>
        void Print();

        /// <summary>
        /// Thoát khỏi bản đồ.
        /// </summary>
        void Close();

        /// <summary>
        /// Tên provider.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Bản đồ đã được load chưa.
        /// </summary>
        bool IsMapLoaded { get; }

        /// <summary>
        /// Di chuyển vị trí của vùng hiển thị bản đồ lên trên một đoạn.
        /// </summary>
        bool MoveUp(int index);

        /// <summary>
        /// Di chuyển vị trí của vùng hiển thị bản đồ xuống dưới một đoạn.
        /// </summary>
        bool MoveDown(int index);
    }
}
