/*
 * Runs an ARM Thumb routine against the shared CPU context, emulated memory and cycle scheduler.
 * It saves R3–R7 and LR on the emulated stack and calls FUN_02002C44 with 4. It then clears bit 5
 * of the halfword at 0x04000004, sets bit 2 of the word at 0x027E3FF8, and passes a 9-bit value
 * built from that halfword to FUN_02004948. Next it loops while the word at 0x021098E0 + 12 is
 * nonzero, treating it as a record pointer in R4. FUN_02004914 sorts each record into result 0, 1,
 * 2 or other, and each result runs its own mix of FUN_02004804, FUN_02004774, a callback stored in
 * the record and FUN_02004704. Every call is checked for unwinding, and the labels named after
 * return addresses let a pending resume re-enter mid-loop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Inputs and results pass through ctx registers: R0 carries arguments and results between
        /// calls, and R4–R7 hold values that must survive those calls, which is why they are saved
        /// and restored around the body.
        /// </summary>
        public static void FUN_02004834(RecompContext ctx) {
            uint _target;
            Recomp.NoteEntry(33572916 /* 0x02004834 */);
            // Keeps the caller's return address with bit 0 cleared; the epilogue compares the
            // popped address against it to choose between an ordinary return and a jump elsewhere.
            uint return0 = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, control skips the prologue and jumps straight to the label
            // whose address matches. Each label is either a call's return point or a branch target
            // inside the loop.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33572926 /* 0x0200483E */)) goto return_33572926;
                if (Recomp.TakePendingResume(33572968 /* 0x02004868 */)) goto return_33572968;
                if (Recomp.TakePendingResume(33572976 /* 0x02004870 */)) goto return_33572976;
                if (Recomp.TakePendingResume(33572984 /* 0x02004878 */)) goto return_33572984;
                if (Recomp.TakePendingResume(33572996 /* 0x02004884 */)) goto return_33572996;
                if (Recomp.TakePendingResume(33573010 /* 0x02004892 */)) goto return_33573010;
                if (Recomp.TakePendingResume(33573016 /* 0x02004898 */)) goto return_33573016;
                if (Recomp.TakePendingResume(33573038 /* 0x020048AE */)) goto return_33573038;
                if (Recomp.TakePendingResume(33573052 /* 0x020048BC */)) goto return_33573052;
                if (Recomp.TakePendingResume(33573060 /* 0x020048C4 */)) goto return_33573060;
                if (Recomp.TakePendingResume(33573072 /* 0x020048D0 */)) goto return_33573072;
                if (Recomp.TakePendingResume(33573088 /* 0x020048E0 */)) goto return_33573088;
                if (Recomp.TakePendingResume(33573094 /* 0x020048E6 */)) goto return_33573094;
                if (Recomp.TakePendingResume(33573108 /* 0x020048F4 */)) goto return_33573108;
                if (Recomp.TakePendingResume(33573116 /* 0x020048FC */)) goto return_33573116;
            }
            // Charges the entry block's fetch cycles, then lets the scheduler run any due events
            // before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33572896 /* 0x020047E0 */, 5, true);
            Recomp.NoteBlock(ctx, 33572916 /* 0x02004834 */);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33572916 /* 0x02004834 */);
            }
            {
                // Pushes R3–R7 and LR as six words below SP, lowest address first, so the epilogue
                // reads them back at offsets 0–20. SequentialSaving subtracts a cycle credit for
                // the burst.
                uint addr = (uint)(ctx.R13 - 24);
                Memory.Write32(addr, ctx.R3);
                Memory.Write32((uint)(addr + 4), ctx.R4);
                Memory.Write32((uint)(addr + 8), ctx.R5);
                Memory.Write32((uint)(addr + 12), ctx.R6);
                Memory.Write32((uint)(addr + 16), ctx.R7);
                Memory.Write32((uint)(addr + 20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            }
            // SP is lowered only after the stores, so the frame covers exactly the 24 bytes just
            // written.
            ctx.R13 = (uint)(ctx.R13 - 24);
            // R4 keeps the constant 4 because it is reused after the call as the mask OR-ed into
            // the word at 0x027E3FF8. R0 passes the same 4 to FUN_02002C44.
            ctx.R0 = 4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33565764 /* 0x02002C44 */, true);
            // The return address is the next instruction plus 1, for example 0x0200483E | 1 =
            // 0x0200483F, so the callee returns in Thumb state.
            ctx.R14 = 33572927 /* 0x0200483F */;
            Recomp.PushActiveCall(33572926 /* 0x0200483E */);
            Funcs.FUN_02002C44(ctx);
            Recomp.PopActiveCall();
            // If unwinding is under way and this return point is not the resume target, the
            // routine returns at once without restoring its frame. The pending-resume table at the
            // top is how execution re-enters here later.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33572926 /* 0x0200483E */)) return;
            return_33572926:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572896 /* 0x020047E0 */, 1, true) + CPUTiming.FetchCycles(33572928 /* 0x02004840 */, 16, true) + CPUTiming.FetchCycles(33572960 /* 0x02004860 */, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573120 /* 0x020048F0 */);
            // R6 holds the halfword address 0x04000004 for the rest of the routine; the loop also
            // reads its neighbour at R6 + 2.
            ctx.R6 = 67108868 /* 0x04000004 */;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573124 /* 0x020048F4 */);
            // 65503 is 0xFFDF, so this read-modify-write clears only bit 5 of the halfword.
            ctx.R0 = 65503;
            ctx.R1 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573128 /* 0x020048F8 */);
            ctx.R2 = 41811968 /* 0x027E0000 */;
            ctx.R0 &= ctx.R1;
            Memory.Write16(ctx.R6, (ushort)(ctx.R0 & 0xFFFF));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573132 /* 0x020048FC */);
            // 0x027E0000 + 16376 (0x3FF8) addresses the word at 0x027E3FF8, and OR-ing R4 (4) sets
            // its bit 2.
            ctx.R0 = 16376;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R1 |= ctx.R4;
            Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R6);
            // Builds a 9-bit number from the halfword. The shift right by 8, then left and right
            // by 24, keeps bits 8–15 as bits 0–7 with no sign bits left over.
            ctx.R0 = (uint)((int)ctx.R1 >> 8);
            ctx.R0 <<= 24;
            ctx.R2 = ctx.R0 >> 24;
            ctx.R1 <<= 1;
            // 0x04000004 << 6 overflows to 0x100, which gives a bit-8 mask. ANDing it with R1 << 1
            // moves halfword bit 7 into bit 8. For example, halfword 0x8380 yields 0x83 | 0x100 =
            // 0x183.
            ctx.R0 = ctx.R6 << 6;
            ctx.R0 &= ctx.R1;
            ctx.R0 |= ctx.R2;
            uint fallthrough_determineBranch_33573192 = ctx.R0;
            // FUN_02004948 receives that number minus one (0x182 in the example), with the flags
            // set as a Thumb SUBS sets them.
            ctx.R0 = ctx.R0 - 1;
            ctx.SetFlags_Sub(fallthrough_determineBranch_33573192, 1, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33573192 /* 0x020048C8 */, true);
            ctx.R14 = 33572969 /* 0x02004869 */;
            Recomp.PushActiveCall(33572968 /* 0x02004868 */);
            Funcs.FUN_02004948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33572968 /* 0x02004868 */)) return;
            return_33572968:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572960 /* 0x02004860 */, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573136 /* 0x02004900 */);
            // Loads the first record pointer from 0x021098E0 + 12; a zero skips the loop entirely
            // and goes to the epilogue.
            ctx.R0 = 34684384 /* 0x021098E0 */;
            ctx.R4 = Loads.Word(ctx.R0 + 12);
            ctx.SetFlags_Sub(ctx.R4, 0, ctx.R4);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573116 /* 0x020048FC */, true);
                goto return_33573116;
            }
            return_33572976:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572960 /* 0x02004860 */, 4, true);
            Recomp.NoteBlock(ctx, 33572976 /* 0x02004870 */);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33572976 /* 0x02004870 */);
            }
            // Loop head, re-entered for each record. The halfword at R6 + 2 is kept in R5 and
            // passed to FUN_02004948, whose result is kept in R7.
            ctx.R5 = Loads.Halfword(ctx.R6 + 2);
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573192 /* 0x020048C8 */, true);
            ctx.R14 = 33572985 /* 0x02004879 */;
            Recomp.PushActiveCall(33572984 /* 0x02004878 */);
            Funcs.FUN_02004948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33572984 /* 0x02004878 */)) return;
            return_33572984:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572960 /* 0x02004860 */, 4, true) + CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 2, true);
            // FUN_02004914 receives the record in R0, the FUN_02004948 result in R1 and the raw
            // halfword in R2. Its R0 result selects the branch below.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R5;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33573140 /* 0x02004914 */, true);
            ctx.R14 = 33572997 /* 0x02004885 */;
            Recomp.PushActiveCall(33572996 /* 0x02004884 */);
            Funcs.FUN_02004914(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33572996 /* 0x02004884 */)) return;
            return_33572996:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 2, true);
            // Result 0 goes to the check path, 1 to the callback path, 2 to the
            // FUN_02004774/FUN_02004704 path, and any other value straight to reloading the record
            // pointer.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573010 /* 0x02004892 */, true);
                goto return_33573010;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 2, true);
            ctx.Z = ctx.R0 - 1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573052 /* 0x020048BC */, true);
                goto return_33573052;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 2, true);
            ctx.Z = ctx.R0 - 2 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573088 /* 0x020048E0 */, true);
                goto return_33573088;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33573108 /* 0x020048F4 */, true);
            goto return_33573108;
            return_33573010:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 3, true);
            // Result 0 runs FUN_02004804 on the record. The record must then pass two checks
            // before falling into the result-1 path.
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572868 /* 0x02004804 */, true);
            ctx.R14 = 33573017 /* 0x02004899 */;
            Recomp.PushActiveCall(33573016 /* 0x02004898 */);
            Funcs.FUN_02004804(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573016 /* 0x02004898 */)) return;
            return_33573016:
            Scheduler.Cycles += CPUTiming.FetchCycles(33572992 /* 0x02004880 */, 4, true) + CPUTiming.FetchCycles(33573024 /* 0x020048A0 */, 1, true);
            // The signed halfword at record + 16 is compared with a fresh read of the halfword at
            // R6 + 2. Any mismatch leaves the loop and returns.
            ctx.R0 = 16;
            ctx.R1 = Loads.Halfword(ctx.R6 + 2);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.SetFlags_Sub(ctx.R0, ctx.R1, ctx.R0 - ctx.R1);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573116 /* 0x020048FC */, true);
                goto return_33573116;
            }
            // The word at record + 12 must equal the FUN_02004948 result kept in R7; otherwise the
            // routine also returns.
            Scheduler.Cycles += CPUTiming.FetchCycles(33573024 /* 0x020048A0 */, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            ctx.SetFlags_Sub(ctx.R0, ctx.R7, ctx.R0 - ctx.R7);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573116 /* 0x020048FC */, true);
                goto return_33573116;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33573024 /* 0x020048A0 */, 3, true);
            // Once both checks pass, the routine calls FUN_02002C44 with 4, clears bit 5 at
            // 0x04000004 again, and calls FUN_02002C68 with 4 before reaching the result-1 path.
            ctx.R0 = 4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33565764 /* 0x02002C44 */, true);
            ctx.R14 = 33573039 /* 0x020048AF */;
            Recomp.PushActiveCall(33573038 /* 0x020048AE */);
            Funcs.FUN_02002C44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573038 /* 0x020048AE */)) return;
            return_33573038:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573024 /* 0x020048A0 */, 7, true);
            ctx.R1 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573124 /* 0x020048F4 */);
            ctx.R0 = 65503;
            ctx.R0 &= ctx.R1;
            Memory.Write16(ctx.R6, (ushort)(ctx.R0 & 0xFFFF));
            ctx.R0 = 4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33565800 /* 0x02002C68 */, true);
            ctx.R14 = 33573053 /* 0x020048BD */;
            Recomp.PushActiveCall(33573052 /* 0x020048BC */);
            Funcs.FUN_02002C68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573052 /* 0x020048BC */)) return;
            return_33573052:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573024 /* 0x020048A0 */, 2, true) + CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 2, true);
            // The word at record + 0 is taken into R5 as a callback address before FUN_02004774
            // runs on the record.
            ctx.R5 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572724 /* 0x02004774 */, true);
            ctx.R14 = 33573061 /* 0x020048C5 */;
            Recomp.PushActiveCall(33573060 /* 0x020048C4 */);
            Funcs.FUN_02004774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573060 /* 0x020048C4 */)) return;
            return_33573060:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 4, true);
            // The callback field is zeroed before the callback runs; a zero callback skips the
            // call entirely.
            ctx.R0 = 0;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.SetFlags_Sub(ctx.R5, 0, ctx.R5);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573072 /* 0x020048D0 */, true);
                goto return_33573072;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 2, true);
            // The callback receives the word at record + 4 in R0. LookupFunc resolves the target,
            // and bit 0 of the target selects Thumb timing.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            {
                _target = ctx.R5;
                ctx.R14 = 33573073 /* 0x020048D1 */;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                ctx.R14 = 33573073 /* 0x020048D1 */;
                Recomp.LookupFunc(_target)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573072 /* 0x020048D0 */)) return;
            return_33573072:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 3, true);
            // The record is re-armed only when the word at record + 28 is nonzero and the word at
            // record + 36 is zero; otherwise the loop just reloads the record pointer.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573108 /* 0x020048F4 */, true);
                goto return_33573108;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33573108 /* 0x020048F4 */, true);
                goto return_33573108;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33573056 /* 0x020048C0 */, 2, true);
            // Re-arming writes the saved callback back into record + 0 and joins the result-2 path
            // just after its FUN_02004774 call.
            Memory.Write32(ctx.R4, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33573094 /* 0x020048E6 */, true);
            goto return_33573094;
            return_33573088:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573088 /* 0x020048E0 */, 3, true);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572724 /* 0x02004774 */, true);
            ctx.R14 = 33573095 /* 0x020048E7 */;
            Recomp.PushActiveCall(33573094 /* 0x020048E6 */);
            Funcs.FUN_02004774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573094 /* 0x020048E6 */)) return;
            return_33573094:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573088 /* 0x020048E0 */, 7, true);
            // Stores the word at 0x021098E0 + 8 plus one into record + 12, then passes the record
            // to FUN_02004704.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33573136 /* 0x02004900 */);
            ctx.R0 = 34684384 /* 0x021098E0 */;
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32((uint)(ctx.R4 + 12), ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(33572612 /* 0x02004704 */, true);
            ctx.R14 = 33573109 /* 0x020048F5 */;
            Recomp.PushActiveCall(33573108 /* 0x020048F4 */);
            Funcs.FUN_02004704(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33573108 /* 0x020048F4 */)) return;
            return_33573108:
            Scheduler.Cycles += CPUTiming.FetchCycles(33573088 /* 0x020048E0 */, 4, true) + CPUTiming.ReadWordCycles(33573136 /* 0x02004900 */);
            // Reloads the record pointer from 0x021098E0 + 12, so the loop repeats while that word
            // is nonzero and returns once the called functions leave it at zero.
            ctx.R0 = 34684384 /* 0x021098E0 */;
            ctx.R4 = Loads.Word(ctx.R0 + 12);
            ctx.SetFlags_Sub(ctx.R4, 0, ctx.R4);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33572976 /* 0x02004870 */, true);
                goto return_33572976;
            }
            return_33573116:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33573088 /* 0x020048E0 */, 1, true);
            // Epilogue: R3–R7 come back from frame offsets 0–16, and the extra cycle added above
            // pays for the pop.
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32((uint)(ctx.R13 + 4));
            ctx.R5 = Memory.Read32((uint)(ctx.R13 + 8));
            ctx.R6 = Memory.Read32((uint)(ctx.R13 + 12));
            ctx.R7 = Memory.Read32((uint)(ctx.R13 + 16));
            {
                uint addr = ctx.R13;
                // The saved LR at offset 20 becomes the jump target, and SP rises by 24 to undo
                // the prologue.
                _target = Memory.Read32((uint)(addr + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // A target equal to the caller's return address is an ordinary return; any other
                // target is matched against the routine's own labels.
                if ((_target & 0xFFFFFFFE) == return0) goto return_0;
                switch (_target & 0xFFFFFFFE) {
                    case 33572976: goto return_33572976;
                    case 33573010: goto return_33573010;
                    case 33573052: goto return_33573052;
                    case 33573072: goto return_33573072;
                    case 33573088: goto return_33573088;
                    case 33573094: goto return_33573094;
                    case 33573108: goto return_33573108;
                    case 33573116: goto return_33573116;
                    default: {
                        // A target inside 0x02004836..0x02004913 with no label raises a jump
                        // error. Targets outside the routine run through IndirectJump and then
                        // TailJump with the saved R14 and return0.
                        if ((_target & 0xFFFFFFFE) - 33572918 < 222 /* 0x02004836..0x02004913 */) throw Recomp.JumpError("FUN_02004834", 33573116 /* 0x020048FC */, _target);
                        uint indirectTemp = ctx.R14;
                        Recomp.IndirectJump(ctx, (uint)_target);
                        Recomp.TailJump(ctx, indirectTemp, return0);
                        break;
                    }
                }
            }
            return_0:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (_target & 1) << 5, 0xFF);
            return;
        }
    }
}
