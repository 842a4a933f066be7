/*
 * Two routines run against the emulated ARM9 register context, with each Thumb block mirrored as
 * C# over ctx registers, flags and Memory, and every block adds its fetch, load and branch costs
 * to Scheduler.Cycles. FUN_020CD2E0 decrements a signed halfword at offset 2 of the structure
 * whose address is kept in the word at 0x2273C1C. Once that count is no longer above zero, it
 * calls a handler for each of 100 slots and four further entries, passes the structure to
 * FUN_02026CE8, and clears the stored pointer. FUN_020CD35C fills a 12-byte element of a caller's
 * array. Unless FUN_020CD428 reports nonzero, it also sets up one slot of that same slot array
 * (structure + 0x2DC, stride 0x98), and it then links the element to the slot. The structure
 * pointer at 0x2273C1C is the state both routines share, and each routine can be re-entered at a
 * call-return label through a pending resume.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original     {
        /// <summary>
        /// R0 is returned unchanged in R0, and R3–R7 plus the return address are kept in a
        /// 0x18-byte frame. R4 (later R5) holds the address 0x2273C1C across the calls, and the
        /// structure pointer is reloaded from it before each step, so every step uses the value
        /// left by the previous call.
        /// </summary>
        public static void FUN_020CD2E0(RecompContext ctx) {
            NoteEntry(34394848U);
            // __lr is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address against it to decide whether to leave normally.
            uint __lr = ctx.R14 & 0xFFFFFFFEU;
            // With a resume pending, the first TakePendingResume that accepts one of these
            // addresses jumps to the matching label and skips the prologue; each address equals
            // its label, e.g. 34394876 is 0x020CD2FC and 34394962 is 0x020CD352.
            if (HasPendingResume) {
            if (TakePendingResume(34394876U)) goto L_020CD2FC;
            if (TakePendingResume(34394896U)) goto L_020CD310;
            if (TakePendingResume(34394916U)) goto L_020CD324;
            if (TakePendingResume(34394928U)) goto L_020CD330;
            if (TakePendingResume(34394942U)) goto L_020CD33E;
            if (TakePendingResume(34394952U)) goto L_020CD348;
            if (TakePendingResume(34394958U)) goto L_020CD34E;
            if (TakePendingResume(34394962U)) goto L_020CD352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34394848U, 12, true);
            NoteBlock(ctx, 34394848U);
            // Pending scheduler events run here once the accumulated cycle count reaches
            // NextEvent, before any of the block's memory work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34394848U);
            uint _if_64 = ctx.R13;
            uint _if_e0 = _if_64 - 0x18U;
            // Stores R3–R7 and R14 at ascending addresses below the old SP as one push;
            // SequentialSaving refunds part of the cost of the six consecutive word writes, and SP
            // drops by 0x18 only after all the stores.
            Memory.Write32(_if_e0 + 0x0U, ctx.R3);
            Memory.Write32(_if_e0 + 0x4U, ctx.R4);
            Memory.Write32(_if_e0 + 0x8U, ctx.R5);
            Memory.Write32(_if_e0 + 0xCU, ctx.R6);
            Memory.Write32(_if_e0 + 0x10U, ctx.R7);
            Memory.Write32(_if_e0 + 0x14U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_if_e0, 6, true);
            ctx.R13 = _if_64 - 0x18U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34394968U);
            ctx.R4 = 0x2273C1CU;
            ctx.R6 = ctx.R0;
            // R2 is the structure pointer; the signed halfword at +2 is decremented and written
            // back as 16 bits, so a count of 0 is stored as 0xFFFF and reads back as -1.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = 2U;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R1 = ctx.R1 - 1U;
            Memory.Write16(ctx.R2 + 2U, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            {
            uint _if_145 = ctx.R0;
            uint _if_161 = 0x0U;
            uint _if_229 = _if_145 - _if_161;
            ctx.N = (int)_if_229 < 0;
            ctx.Z = _if_229 == 0U;
            ctx.V = (int)((_if_145 ^ _if_161) & (_if_145 ^ _if_229)) < 0;
            }
            // N == V with Z clear is the signed greater-than test. A count still above zero, e.g.
            // 3 after the decrement, goes straight to the epilogue, while 0 or a negative count
            // continues into the teardown below.
            if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34394962U, true);
            goto L_020CD352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34394848U, 2, true);
            // R5 is the slot index, counted down from 99 to 0 for 100 calls, and R7 is the slot
            // stride 0x98.
            ctx.R5 = 0x63U;
            ctx.R7 = 0x98U;
            L_020CD2FC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394848U, 2, true) + CPUTiming.FetchCycles(34394880U, 8, true);
            NoteBlock(ctx, 34394876U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34394876U);
            // Slot address = pointer + (0xB7 << 2 = 0x2DC) + index * 0x98; for index 99 that is
            // pointer + 0x2DC + 0x3AC8 = pointer + 0x3DA4. The word at the slot points to a table
            // whose first word is the routine called, and R0 keeps the slot address as that
            // routine's argument.
            ctx.R0 = 0xB7U;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5;
            uint _if_515 = ctx.R7 * ctx.R0;
            ctx.R0 = _if_515;
            uint _if_529 = ctx.R1;
            uint _if_535 = ctx.R0;
            uint _if_545 = _if_529 + _if_535;
            ctx.N = (int)_if_545 < 0;
            ctx.Z = _if_545 == 0U;
            ctx.C = _if_545 < _if_529;
            ctx.V = (int)((_if_529 ^ _if_545) & (_if_535 ^ _if_545)) < 0;
            ctx.R0 = _if_545;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint _if_643 = ctx.R1;
            // The return address is the next label with bit 0 set, 34394897 = 0x020CD310 | 1, so
            // the callee returns in Thumb state; LookupFunc resolves the loaded target to a C#
            // routine.
            ctx.R14 = 34394897U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_643, (_if_643 & 1) != 0);
            ctx.R14 = 34394897U;
            LookupFunc(_if_643)(ctx);
            // If an unwind is in progress and does not stop at this return point, the routine
            // exits here without running its remaining steps.
            if (IsUnwinding && !TryResumeAt(34394896U)) return;
            L_020CD310:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394880U, 2, true);
            // Only N is updated, and the branch loops while the decremented index is not negative,
            // so the pass with index 0 is the last one.
            uint _if_734 = ctx.R5 - 0x1U;
            ctx.N = (int)_if_734 < 0;
            ctx.R5 = _if_734;
            if (!ctx.N) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34394876U, true);
            goto L_020CD2FC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34394880U, 6, true) + CPUTiming.FetchCycles(34394912U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34394968U);
            // Four more entries are dispatched the same way, at offsets 0x45 << 2 = 0x114, then
            // 0x114 + 0x98 = 0x1AC, then 0x91 << 2 = 0x244, then 0x7C. R5 now holds the pointer's
            // address so that it survives the calls.
            ctx.R5 = 0x2273C1CU;
            ctx.R4 = 0x45U;
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R4 = ctx.R4 << 2;
            uint _if_848 = ctx.R0;
            uint _if_856 = ctx.R4;
            uint _if_868 = _if_848 + _if_856;
            ctx.N = (int)_if_868 < 0;
            ctx.Z = _if_868 == 0U;
            ctx.C = _if_868 < _if_848;
            ctx.V = (int)((_if_848 ^ _if_868) & (_if_856 ^ _if_868)) < 0;
            ctx.R0 = _if_868;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint _if_966 = ctx.R1;
            ctx.R14 = 34394917U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_966, (_if_966 & 1) != 0);
            ctx.R14 = 34394917U;
            LookupFunc(_if_966)(ctx);
            if (IsUnwinding && !TryResumeAt(34394916U)) return;
            L_020CD324:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394912U, 6, true);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R4 = ctx.R4 + 0x98U;
            uint _if_1057 = ctx.R0;
            uint _if_1065 = ctx.R4;
            uint _if_1077 = _if_1057 + _if_1065;
            ctx.N = (int)_if_1077 < 0;
            ctx.Z = _if_1077 == 0U;
            ctx.C = _if_1077 < _if_1057;
            ctx.V = (int)((_if_1057 ^ _if_1077) & (_if_1065 ^ _if_1077)) < 0;
            ctx.R0 = _if_1077;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint _if_1175 = ctx.R1;
            ctx.R14 = 34394929U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_1175, (_if_1175 & 1) != 0);
            ctx.R14 = 34394929U;
            LookupFunc(_if_1175)(ctx);
            if (IsUnwinding && !TryResumeAt(34394928U)) return;
            L_020CD330:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394912U, 7, true);
            ctx.R0 = 0x91U;
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 << 2;
            uint _if_1305 = ctx.R1;
            uint _if_1313 = ctx.R0;
            uint _if_1325 = _if_1305 + _if_1313;
            ctx.N = (int)_if_1325 < 0;
            ctx.Z = _if_1325 == 0U;
            ctx.C = _if_1325 < _if_1305;
            ctx.V = (int)((_if_1305 ^ _if_1325) & (_if_1313 ^ _if_1325)) < 0;
            ctx.R0 = _if_1325;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint _if_1441 = ctx.R1;
            ctx.R14 = 34394943U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_1441, (_if_1441 & 1) != 0);
            ctx.R14 = 34394943U;
            LookupFunc(_if_1441)(ctx);
            if (IsUnwinding && !TryResumeAt(34394942U)) return;
            L_020CD33E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394912U, 1, true) + CPUTiming.FetchCycles(34394944U, 4, true);
            ctx.R0 = Loads.Word(ctx.R5);
            uint _if_1548 = ctx.R0;
            uint _if_1556 = 0x7CU;
            uint _if_1568 = _if_1548 + _if_1556;
            ctx.N = (int)_if_1568 < 0;
            ctx.Z = _if_1568 == 0U;
            ctx.C = _if_1568 < _if_1548;
            ctx.V = (int)((_if_1548 ^ _if_1568) & (_if_1556 ^ _if_1568)) < 0;
            ctx.R0 = _if_1568;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint _if_1666 = ctx.R1;
            ctx.R14 = 34394953U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_1666, (_if_1666 & 1) != 0);
            ctx.R14 = 34394953U;
            LookupFunc(_if_1666)(ctx);
            if (IsUnwinding && !TryResumeAt(34394952U)) return;
            L_020CD348:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394944U, 3, true);
            // The structure pointer itself goes to FUN_02026CE8 in R0, and only after that call
            // returns is the word at 0x2273C1C set to zero.
            ctx.R0 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8U, true);
            ctx.R14 = 34394959U;
            PushActiveCall(34394958U);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34394958U)) return;
            L_020CD34E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34394944U, 2, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R5, ctx.R0);
            // Both the early exit for a positive count and the end of the teardown join here.
            L_020CD352:;
            uint _if_1947;
            do {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34394944U, 2, true);
            {
            // R0 becomes the saved R6 argument as the return value, with flags set by adding zero.
            uint _if_1794 = ctx.R6;
            uint _if_1804 = 0x0U;
            uint _if_1873 = _if_1794 + _if_1804;
            ctx.N = (int)_if_1873 < 0;
            ctx.Z = _if_1873 == 0U;
            ctx.C = _if_1873 < _if_1794;
            ctx.V = (int)((_if_1794 ^ _if_1873) & (_if_1804 ^ _if_1873)) < 0;
            ctx.R0 = _if_1873;
            }
            // Pops R3–R7 and the saved return address from the frame and restores SP by 0x18.
            uint _if_1908 = ctx.R13;
            uint _if_1912 = _if_1908;
            ctx.R3 = Memory.Read32(_if_1912 + 0x0U);
            ctx.R4 = Memory.Read32(_if_1912 + 0x4U);
            ctx.R5 = Memory.Read32(_if_1912 + 0x8U);
            ctx.R6 = Memory.Read32(_if_1912 + 0xCU);
            ctx.R7 = Memory.Read32(_if_1912 + 0x10U);
            _if_1947 = Memory.Read32(_if_1912 + 0x14U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_if_1912, 6, false);
            ctx.R13 = _if_1908 + 0x18U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_1947, (_if_1947 & 1) != 0);
            // A return address equal to __lr ends the routine, and one naming a label in this
            // routine continues at that label. Any other address from 0x20CD2E2 to 0x20CD35B
            // raises JumpError, and addresses below 0x20CD2E2 wrap to large values and fail that
            // test. Remaining targets run through IndirectJump and then TailJump.
            if ((_if_1947 & 0xFFFFFFFEU) == __lr) break;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD2FCU) goto L_020CD2FC;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD310U) goto L_020CD310;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD324U) goto L_020CD324;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD330U) goto L_020CD330;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD33EU) goto L_020CD33E;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD348U) goto L_020CD348;
            if ((_if_1947 & 0xFFFFFFFEU) == 0x20CD352U) goto L_020CD352;
            if ((_if_1947 & 0xFFFFFFFEU) - 0x20CD2E2U < 0x7AU) throw JumpError("FUN_020CD2E0", 34394964U, _if_1947);
            uint _if_1992 = ctx.R14;
            IndirectJump(ctx, _if_1947);
            TailJump(ctx, _if_1992, __lr);
            break;
            } while (true);
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address and keeps all other
            // bits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_if_1947 & 0x1U) << 5), 0xFF);
        }

        /// <summary>
        /// The arguments are R0 as the array base, R1 as the slot index (kept in R7), R2 as the
        /// element index, R3 passed on to FUN_020234A0, and two stacked pointers, each to three
        /// signed halfwords. After saving R4–R7 and the return address, it reserves 0x4C bytes
        /// whose words at +0, +4 and +8 hold R0, R3 and R2 * 12. The buffer at SP+12 is shared by
        /// the calls below, and R0 at exit is the element address R0 + R2 * 12.
        /// </summary>
        public static void FUN_020CD35C(RecompContext ctx) {
            NoteEntry(34394972U);
            uint __lr = ctx.R14 & 0xFFFFFFFEU;
            if (HasPendingResume) {
            if (TakePendingResume(34395024U)) goto L_020CD390;
            if (TakePendingResume(34395038U)) goto L_020CD39E;
            if (TakePendingResume(34395070U)) goto L_020CD3BE;
            if (TakePendingResume(34395088U)) goto L_020CD3D0;
            if (TakePendingResume(34395140U)) goto L_020CD404;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34394944U, 2, true) + CPUTiming.FetchCycles(34394976U, 16, true) + CPUTiming.FetchCycles(34395008U, 8, true);
            NoteBlock(ctx, 34394972U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34394972U);
            uint _if_3074 = ctx.R13;
            uint _if_3140 = _if_3074 - 0x14U;
            Memory.Write32(_if_3140 + 0x0U, ctx.R4);
            Memory.Write32(_if_3140 + 0x4U, ctx.R5);
            Memory.Write32(_if_3140 + 0x8U, ctx.R6);
            Memory.Write32(_if_3140 + 0xCU, ctx.R7);
            Memory.Write32(_if_3140 + 0x10U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_if_3140, 5, true);
            ctx.R13 = _if_3074 - 0x14U;
            ctx.R13 = ctx.R13 - 0x4CU;
            Memory.Write32(ctx.R13 + 0x0U, ctx.R0);
            ctx.R0 = 0xCU;
            Memory.Write32(ctx.R13 + 0x4U, ctx.R3);
            // The element offset is R2 * 12, e.g. element 3 sits at byte 36 (0x24).
            uint _if_3260 = ctx.R2 * ctx.R0;
            ctx.R0 = _if_3260;
            Memory.Write32(ctx.R13 + 0x8U, ctx.R0);
            // After the 0x14-byte push and the 0x4C-byte frame, SP+0x60 and SP+0x64 are the first
            // two words the caller left on its stack.
            ctx.R3 = Loads.Word(ctx.R13 + 0x60U);
            ctx.R0 = 0U;
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
            ctx.R4 = Loads.Word(ctx.R13 + 0x0U);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8U);
            ctx.R7 = ctx.R1;
            uint _if_3401 = ctx.R4;
            uint _if_3409 = ctx.R0;
            uint _if_3421 = _if_3401 + _if_3409;
            ctx.C = _if_3421 < _if_3401;
            ctx.V = (int)((_if_3401 ^ _if_3421) & (_if_3409 ^ _if_3421)) < 0;
            ctx.R0 = _if_3421;
            // The three signed halfwords from the first stacked pointer are copied to the
            // element's offsets 0x20, 0x22 and 0x24, each written back as 16 bits.
            Memory.Write16(ctx.R0 + 0x20U, (ushort)ctx.R2);
            ctx.R2 = 0x2U;
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            ctx.R5 = Loads.Word(ctx.R13 + 0x64U);
            Memory.Write16(ctx.R0 + 0x22U, (ushort)ctx.R2);
            uint _if_3590 = 0x4U;
            ctx.N = (int)_if_3590 < 0;
            ctx.Z = _if_3590 == 0U;
            ctx.R2 = _if_3590;
            ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
            Memory.Write16(ctx.R0 + 0x24U, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R0 = 0x2273C1CU;
            // FUN_020CD428 gets the structure pointer in R0; a nonzero result skips the slot setup
            // and goes straight to linking the element.
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34395176U, true);
            ctx.R14 = 34395025U;
            PushActiveCall(34395024U);
            Funcs.FUN_020CD428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34395024U)) return;
            L_020CD390:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34395008U, 2, true);
            uint _if_3682 = ctx.R0;
            ctx.Z = _if_3682 == 0U;
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(34395140U, true);
            goto L_020CD404;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34395008U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395172U);
            // FUN_0200FBC4 receives the local buffer at SP+12 in R0, the fixed address 0x21121AC
            // in R1 and the slot index in R2.
            ctx.R1 = 0x21121ACU;
            ctx.R0 = ctx.R13 + 12U;
            uint _if_3793 = ctx.R7;
            uint _if_3809 = 0x0U;
            uint _if_3811 = _if_3793 + _if_3809;
            ctx.N = (int)_if_3811 < 0;
            ctx.Z = _if_3811 == 0U;
            ctx.C = _if_3811 < _if_3793;
            ctx.V = (int)((_if_3793 ^ _if_3811) & (_if_3809 ^ _if_3811)) < 0;
            ctx.R2 = _if_3811;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4U, true);
            ctx.R14 = 34395039U;
            PushActiveCall(34395038U);
            Funcs.FUN_0200FBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34395038U)) return;
            L_020CD39E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34395008U, 1, true) + CPUTiming.FetchCycles(34395040U, 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R1 = 0x2273C1CU;
            // R4 becomes slot index * 0x98 and R6 becomes 0xDA << 2 = 0x368, so the word 1 is
            // stored at pointer + index * 0x98 + 0x368; for index 2 that is pointer + 0x130 +
            // 0x368 = pointer + 0x498.
            ctx.R6 = 0xDAU;
            ctx.R0 = 0x98U;
            ctx.R4 = ctx.R7;
            uint _if_3997 = ctx.R0 * ctx.R4;
            ctx.R4 = _if_3997;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = 0x1U;
            uint _if_4073 = ctx.R1;
            uint _if_4075 = ctx.R4;
            uint _if_4085 = _if_4073 + _if_4075;
            ctx.V = (int)((_if_4073 ^ _if_4085) & (_if_4075 ^ _if_4085)) < 0;
            ctx.R1 = _if_4085;
            uint _if_4120 = ctx.R6 << 2;
            ctx.C = (ctx.R6 & 0x40000000U) != 0;
            ctx.R6 = _if_4120;
            Memory.Write32(ctx.R1 + ctx.R6, ctx.R0);
            // FUN_020234A0 is called with R0 set to the saved R3 argument, R1 to the local buffer,
            // R2 to 1 and R3 to 0.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4U);
            ctx.R1 = ctx.R13 + 12U;
            ctx.R2 = 0x1U;
            uint _if_4252 = 0x0U;
            ctx.N = (int)_if_4252 < 0;
            ctx.Z = _if_4252 == 0U;
            ctx.R3 = _if_4252;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20234A0U, true);
            ctx.R14 = 34395071U;
            PushActiveCall(34395070U);
            Funcs.FUN_020234A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34395070U)) return;
            L_020CD3BE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34395040U, 1, true) + CPUTiming.FetchCycles(34395072U, 8, true);
            // The result moves to R1, and R0 becomes pointer + (0x368 - 0x8C = 0x2DC) + index *
            // 0x98, which is the same slot address FUN_020CD2E0 dispatches through; FUN_020CD450
            // receives both.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R0 = 0x2273C1CU;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 0x8CU;
            ctx.R0 = ctx.R2 + ctx.R0;
            uint _if_4403 = ctx.R0;
            uint _if_4411 = ctx.R4;
            uint _if_4423 = _if_4403 + _if_4411;
            ctx.N = (int)_if_4423 < 0;
            ctx.Z = _if_4423 == 0U;
            ctx.C = _if_4423 < _if_4403;
            ctx.V = (int)((_if_4403 ^ _if_4423) & (_if_4411 ^ _if_4423)) < 0;
            ctx.R0 = _if_4423;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20CD450U, true);
            ctx.R14 = 34395089U;
            PushActiveCall(34395088U);
            Funcs.FUN_020CD450(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34395088U)) return;
            L_020CD3D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34395072U, 8, true) + CPUTiming.FetchCycles(34395104U, 16, true) + CPUTiming.FetchCycles(34395136U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R1 = 0x2273C1CU;
            ctx.R0 = 0x0U;
            // Each signed halfword from the second stacked pointer is shifted left by 12 and
            // stored as a word at slot offsets 0x38, 0x3C and 0x40 (0x368 minus 0x54, 0x50 and
            // 0x4C, less 0x2DC); e.g. 5 becomes 0x5000 and -2 becomes 0xFFFFE000.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 << 12;
            ctx.R1 = ctx.R1 - 0x54U;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R1 = 0x2273C1CU;
            ctx.R0 = 0x2U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1 + ctx.R4;
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 << 12;
            ctx.R1 = ctx.R1 - 0x50U;
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = 0x4U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R6 = ctx.R6 - 0x4CU;
            ctx.R1 = ctx.R0 << 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R0 = 0x2273C1CU;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R0 + ctx.R6, ctx.R1);
            // Reached on both paths: the element's word at +0x1C receives the slot address pointer
            // + 0x2DC + index * 0x98, whether or not the setup above ran.
            L_020CD404:;
            uint _if_5069;
            do {
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34395136U, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34395168U);
            ctx.R0 = 0x2273C1CU;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0xB7U;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 0x98U;
            uint _if_4842 = ctx.R7 * ctx.R0;
            ctx.R0 = _if_4842;
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8U);
            uint _if_4898 = ctx.R1;
            uint _if_4906 = ctx.R0;
            uint _if_4918 = _if_4898 + _if_4906;
            ctx.N = (int)_if_4918 < 0;
            ctx.Z = _if_4918 == 0U;
            ctx.C = _if_4918 < _if_4898;
            ctx.V = (int)((_if_4898 ^ _if_4918) & (_if_4906 ^ _if_4918)) < 0;
            ctx.R0 = _if_4918;
            Memory.Write32(ctx.R0 + 0x1CU, ctx.R2);
            // Releases the 0x4C-byte frame, then pops R4–R7 and the return address; R0 still holds
            // the element address, which becomes the returned value.
            ctx.R13 = ctx.R13 + 0x4CU;
            uint _if_5030 = ctx.R13;
            uint _if_5034 = _if_5030;
            ctx.R4 = Memory.Read32(_if_5034 + 0x0U);
            ctx.R5 = Memory.Read32(_if_5034 + 0x4U);
            ctx.R6 = Memory.Read32(_if_5034 + 0x8U);
            ctx.R7 = Memory.Read32(_if_5034 + 0xCU);
            _if_5069 = Memory.Read32(_if_5034 + 0x10U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_if_5034, 5, false);
            ctx.R13 = _if_5030 + 0x14U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_if_5069, (_if_5069 & 1) != 0);
            // Only 0x20CD404 is a label target here. Other addresses from 0x20CD35E to 0x20CD427
            // raise JumpError, and targets outside that range go through IndirectJump and
            // TailJump.
            if ((_if_5069 & 0xFFFFFFFEU) == __lr) break;
            if ((_if_5069 & 0xFFFFFFFEU) == 0x20CD404U) continue;
            if ((_if_5069 & 0xFFFFFFFEU) - 0x20CD35EU < 0xCAU) throw JumpError("FUN_020CD35C", 34395166U, _if_5069);
            uint _if_5104 = ctx.R14;
            IndirectJump(ctx, _if_5069);
            TailJump(ctx, _if_5104, __lr);
            break;
            } while (true);
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_if_5069 & 0x1U) << 5), 0xFF);
        }
    }
}
