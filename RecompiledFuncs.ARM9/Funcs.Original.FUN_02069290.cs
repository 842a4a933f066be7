/*
 * Emulates a Thumb routine that updates an object passed in R0 and kept in R4 across every call. A
 * halfword at offset 134 picks a 598-byte record from a table at 35265440 and then sets the byte
 * at offset 136, either to 1 or to the larger of a record byte and a word read at 34601356 + 40. A
 * byte value, either 4 or one read from the local stack area, is compared with the halfword at
 * offset 132. When they differ, it is stored there and followed by a call through the object's
 * first word, calls on the objects held at offsets 148 and 152, and FUN_0205FF88. The routine
 * always finishes with a second call through the first word, passing the slot chosen by the
 * halfword at offset 138, and then FUN_02069008. Cycles are charged to Scheduler throughout, and
 * each label after a call is also an entry point when a resume is pending.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompilation of known function at 0x02069290.
        /// </summary>
        /// <param name="ctx">Register context.</param>
        public static void FUN_02069290(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02069290);
            // The entry return address with the Thumb bit cleared; the epilogue compares the
            // popped link register with it to choose between a plain return and a jump.
            uint __retAddr = ctx.R14 & 0xFFFFFFFE;
            // While a resume is pending, control goes straight to the label after the call that
            // was in progress, skipping the prologue and its cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020692AC)) goto L_020692AC;
                if (Recomp.TakePendingResume(0x020692DA)) goto L_020692DA;
                if (Recomp.TakePendingResume(0x020692EE)) goto L_020692EE;
                if (Recomp.TakePendingResume(0x020692F4)) goto L_020692F4;
                if (Recomp.TakePendingResume(0x02069310)) goto L_02069310;
                if (Recomp.TakePendingResume(0x0206931C)) goto L_0206931C;
                if (Recomp.TakePendingResume(0x02069328)) goto L_02069328;
                if (Recomp.TakePendingResume(0x02069330)) goto L_02069330;
                if (Recomp.TakePendingResume(0x02069348)) goto L_02069348;
                if (Recomp.TakePendingResume(0x02069350)) goto L_02069350;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069280, 8, true) + CPUTiming.FetchCycles(0x020692A0, 6, true);
            Recomp.NoteBlock(ctx, 0x02069290);
            // Pending scheduler events are serviced once the accumulated cycles reach the next
            // event time, before the function touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069290);
            // Pushes R3, R4 and LR as a 12-byte frame, lowest address first, and the epilogue
            // reads all three back from the same offsets.
            uint __sp = ctx.R13;
            uint __frame = __sp - 12;
            Memory.Write32(__frame, ctx.R3);
            Memory.Write32(__frame + 4, ctx.R4);
            Memory.Write32(__frame + 8, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame, 3, true);
            ctx.R13 = __sp - 12;
            // Reserves a 52-byte local area; R0 = R13 passes its address to FUN_0205B030.
            ctx.R13 -= 52;
            ctx.R4 = ctx.R0;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 134;
            ctx.R2 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069354);
            ctx.R1 = 598;
            ctx.R0 = ctx.R13;
            ctx.C = false;
            ctx.V = false;
            ctx.R3 = ctx.R2;
            // The state halfword times 598 indexes the record table; e.g. state 2 gives offset
            // 1196, and the halfword there becomes R1 for FUN_0205B030.
            uint scaledIndex = ctx.R1 * ctx.R3;
            ctx.R3 = scaledIndex;
            ctx.N = (int)scaledIndex < 0;
            ctx.Z = scaledIndex == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069358);
            ctx.R1 = 35265440;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
            // 0x020692AD is the address of L_020692AC with bit 0 set for Thumb, so the call
            // returns to that resume label.
            ctx.R14 = 33985197;
            Recomp.PushActiveCall(0x020692AC);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            // If the call left the runtime unwinding and resumption is not at this label, the
            // function returns at once without running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020692AC)) return;
L_020692AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692A0, 7, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 134;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R13 + 32;
            // Byte at offset 50 of the local area (32 + 18), read after FUN_0205B030 ran with that
            // area's address; it stays in R0 unless the 12..14 path replaces it with 4.
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            // Only state values 12, 13 and 14 continue; values below 12 and above 14 both branch
            // to L_020692DA, e.g. 13 falls through and 15 branches.
            ctx.C = ctx.R1 >= 12;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020692DA, true);
                goto L_020692DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692A0, 2, true);
            uint stateDiff = ctx.R1 - 14;
            ctx.Z = stateDiff == 0;
            ctx.C = ctx.R1 >= 14;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020692DA, true);
                goto L_020692DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692A0, 1, true) + CPUTiming.FetchCycles(0x020692C0, 7, true);
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206935C);
            ctx.R2 = 35256276;
            ctx.R3 = ctx.R3 - 12;
            // The signed byte at 35256276 + (state − 12) is compared with −1 (R2 = ~0); only −1
            // takes the special path that stores 1 at offset 136 and sets R0 to 4.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            ctx.R2 = 0; ctx.R2 = ~ctx.R2;
            ctx.Z = ctx.R3 - ctx.R2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020692DA, true);
                goto L_020692DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692C0, 6, true);
            ctx.R1 = ctx.R4;
            ctx.R2 = 1;
            ctx.R1 = ctx.R1 + 136;
            ctx.R0 = 4;
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020692F4, true);
            goto L_020692F4;
// R1 still holds the state halfword, and 35265447 is the table base plus 7, so R2 is byte 7 of the
// state's record.
L_020692DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692C0, 3, true) + CPUTiming.FetchCycles(0x020692E0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069354);
            ctx.R2 = 598;
            ctx.R1 = ctx.R1 * ctx.R2;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069360);
            ctx.R1 = 35265447;
            ctx.R2 = Memory.Read8(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069364);
            ctx.R1 = 34601356;
            // The same word is loaded twice: R3 keeps it as the default result and R1 is the
            // operand of the comparison.
            ctx.R3 = Loads.Word(ctx.R1 + 40);
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint limitDiff = ctx.R1 - ctx.R2;
            ctx.N = (int)limitDiff < 0;
            ctx.Z = limitDiff == 0;
            ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ limitDiff)) < 0;
            // This signed greater-than keeps the word when it exceeds the record byte and
            // otherwise takes the byte, so the larger one is stored; e.g. word 5 and byte 3 store
            // 5, while word 2 and byte 3 store 3.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020692EE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020692E0, 1, true);
                ctx.R3 = ctx.R2;
            }
L_020692EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692E0, 3, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 136;
            // Only the low byte of the chosen value reaches offset 136.
            Memory.Write8(ctx.R1, (byte)ctx.R3);
L_020692F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692E0, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 132;
            ctx.R1 = Loads.Halfword(ctx.R1);
            // If R0 already equals the halfword at offset 132, the store and the four calls that
            // follow are skipped.
            ctx.Z = ctx.R1 - ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069330, true);
                goto L_02069330;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020692E0, 1, true) + CPUTiming.FetchCycles(0x02069300, 8, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 132;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            // The target is the word at offset 16 of the table whose address is the object's first
            // word, called with R0 = object, R1 = 0, R2 = 0; N and Z match the flags of moving
            // zero into R2.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = 0;
            ctx.R3 = Loads.Word(ctx.R3 + 16);
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0;
            ctx.R14 = 33985297;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 33985297;
            Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069310)) return;
L_02069310:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069300, 6, true);
            ctx.R0 = ctx.R4;
            // The object pointer stored at offset 148 has its own table's offset-12 entry called
            // with itself as R0; the flags are set as the address add would set them.
            uint firstSlot = ctx.R0 + 148;
            ctx.N = (int)firstSlot < 0;
            ctx.Z = firstSlot == 0;
            ctx.C = firstSlot < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ firstSlot) & (148 ^ firstSlot)) < 0;
            ctx.R0 = firstSlot;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R14 = 33985309;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 33985309;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206931C)) return;
L_0206931C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069300, 2, true) + CPUTiming.FetchCycles(0x02069320, 4, true);
            ctx.R0 = ctx.R4;
            // The same call is made for the object stored at offset 152.
            uint secondSlot = ctx.R0 + 152;
            ctx.N = (int)secondSlot < 0;
            ctx.Z = secondSlot == 0;
            ctx.C = secondSlot < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ secondSlot) & (152 ^ secondSlot)) < 0;
            ctx.R0 = secondSlot;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R14 = 33985321;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 33985321;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069328)) return;
L_02069328:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069320, 4, true);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            // FUN_0205FF88 gets the object in R0 and 2 in R1.
            ctx.R1 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33947528, true);
            ctx.R14 = 33985329;
            Recomp.PushActiveCall(0x02069330);
            Funcs.FUN_0205FF88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069330)) return;
// Every path rejoins here.
L_02069330:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069320, 8, true) + CPUTiming.FetchCycles(0x02069340, 4, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 138;
            ctx.R1 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R3 = Loads.Word(ctx.R0);
            // The halfword at offset 138 selects a 4-byte slot in the array at offset 148: 0
            // selects the object at 148 and 1 the one at 152, and that object is passed as R1 to
            // the offset-16 target.
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R4 + ctx.R1;
            uint indexedSlot = ctx.R1 + 148;
            ctx.C = indexedSlot < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ indexedSlot) & (148 ^ indexedSlot)) < 0;
            ctx.R1 = indexedSlot;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = Loads.Word(ctx.R3 + 16);
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0;
            ctx.R14 = 33985353;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 33985353;
            Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069348)) return;
L_02069348:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069340, 4, true);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R4;
            ctx.N = false;
            ctx.Z = false;
            // FUN_02069008 gets the object in R0 and 1 in R1.
            ctx.R1 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33984520, true);
            ctx.R14 = 33985361;
            Recomp.PushActiveCall(0x02069350);
            Funcs.FUN_02069008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069350)) return;
L_02069350:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069340, 2, true);
            // Releases the 52-byte local area before popping R3, R4 and the saved LR.
            ctx.R13 = ctx.R13 + 52;
            uint __t = ctx.R13;
            ctx.R3 = Memory.Read32(__t + 0);
            ctx.R4 = Memory.Read32(__t + 4);
            uint __savedLR = Memory.Read32(__t + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 3, false);
            ctx.R13 = __t + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(__savedLR, (__savedLR & 1) != 0);
            // A popped LR other than the entry return address is treated as a jump. Addresses of
            // labels here continue at those labels, and any other address from 0x02069292 up to
            // but not including 0x02069368 raises a jump error. Anything else goes through
            // IndirectJump and then TailJump toward the entry return address.
            if ((__savedLR & 0xFFFFFFFE) != __retAddr)
            {
                switch (__savedLR & 0xFFFFFFFE)
                {
                    case 33985242: goto L_020692DA;
                    case 33985262: goto L_020692EE;
                    case 33985268: goto L_020692F4;
                    case 33985296: goto L_02069310;
                    case 33985308: goto L_0206931C;
                    case 33985320: goto L_02069328;
                    case 33985328: goto L_02069330;
                    case 33985352: goto L_02069348;
                }
                if ((__savedLR & 0xFFFFFFFE) - 33985170 < 214) throw Recomp.JumpError("FUN_02069290", 33985362, __savedLR);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, __savedLR);
                Recomp.TailJump(ctx, __retLR, __retAddr);
            }
            // CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return address as
            // an interworking return would.
            ctx.WriteCPSR(ctx.CPSR & ~32u | (__savedLR & 1u) << 5, 0xFF);
        }
    }
}
