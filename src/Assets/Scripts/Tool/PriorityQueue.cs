using System;
using System.Collections.Generic;
/// <summary>
/// Array min-heap: the smallest item by CompareTo sits at index 0, and the children of i are 2i+1
/// and 2i+2.
/// </summary>
public class PriorityQueue<T> where T : IComparable<T>
{
    T[] dataArr;
    int capacity; //전체 배열 크기
    int size; //저장된 데이터 개수

    //초기용량을 매개변수로 받는 생성자
    public PriorityQueue(int capacity = 10)
    {
        this.capacity = capacity;
        // Capacity 0 becomes 1 so that doubling can grow it; a negative value still fails on
        // allocation.
        if (this.capacity == 0)
        {
            this.capacity = 1;
        }
        this.size = 0;
        this.dataArr = new T[this.capacity];
    }

    public void Enqueue(T data)
    {
        // A full array doubles, e.g. 10 to 20, keeping the existing items in place.
        if (size == capacity)
        {
            //데이터 넣을 공간 부족하면 dataArr 배열 크기 재할당
            int newCapacity = capacity * 2;
            T[] newDataArr = new T[newCapacity];
            Array.Copy(dataArr, newDataArr, size);
            capacity = newCapacity;
            dataArr = newDataArr;
        }

        dataArr[size] = data;
        int childIndex = size;
        int parentIndex;

        // Sift up: equal values stop the climb, so an equal item stays below an earlier one.
        while (childIndex > 0)
        {
            parentIndex = GetParentIndex(childIndex);
            //더 작은 값이 root 노드쪽에 위치하도록 heapify
            if (dataArr[childIndex].CompareTo(dataArr[parentIndex]) >= 0)
            {
                break;
            }

            T tmp = dataArr[childIndex];
            dataArr[childIndex] = dataArr[parentIndex];
            dataArr[parentIndex] = tmp;
            childIndex = parentIndex;
        }
        size++;
    }

    /// <summary>
    /// Callers must check Count first; this method makes no empty check.
    /// </summary>
    public T Dequeue()
    {
        //root 노드(dataArr[0]) 값을 따로 변수에 받아두고 반환
        //dataArr[0]에는 dataArr[size-1]값을 대입하고 heapify 수행
        //heapify 종료 후 리턴
        T ret = dataArr[0];
        // With one item there is nothing to reorder, only the size to reset.
        if (size == 1)
        {
            size = 0;
            return ret;
        }
        dataArr[0] = dataArr[--size];

        int currentPos = 0;
        int chosenChildPos = 0;

        while (true)
        {
            int childLeft = GetLeftChildIndex(currentPos);
            int childRight = childLeft + 1;

            if (childLeft > size)
            {
                break;
            }
            // 헙 트리에서 최대 원소 개수는 자신의 포지션-1 이기 때문임. 따라서 오른쪽 자식이 없을 시 왼쪽 자식을 바로 치환
            else if (childLeft == size)
            {
                chosenChildPos = childLeft;
            }
            else
            {
                // On ties the left child is chosen.
                if (dataArr[childLeft].CompareTo(dataArr[childRight]) <= 0)
                {
                    chosenChildPos = childLeft;
                }
                else
                {
                    chosenChildPos = childRight;
                }
                if (dataArr[currentPos].CompareTo(dataArr[chosenChildPos]) <= 0)
                {
                    break;
                }
            }

            if (dataArr[currentPos].CompareTo(dataArr[chosenChildPos]) <= 0)
            {
                break;
            }

            T tmp = dataArr[currentPos];
            dataArr[currentPos] = dataArr[chosenChildPos];
            dataArr[chosenChildPos] = tmp;
            currentPos = chosenChildPos;
        }

        return ret;
    }

    int GetParentIndex(int curIndex)
    {
        // Integer division maps both children to one parent, e.g. 3 and 4 give 1.
        return (curIndex - 1) / 2;
    }

    int GetLeftChildIndex(int curIndex)
    {
        return curIndex * 2 + 1;
    }

    public int Count
    {
        get
        {
            return size;
        }
    }

    //비우기 연산
    public void Clear()
    {
        // Only the size resets; old references stay in the array until overwritten.
        size = 0;
    }
}
