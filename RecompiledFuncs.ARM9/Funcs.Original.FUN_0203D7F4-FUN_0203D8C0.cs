/*
 * Emulates four short ARM9 Thumb routines on a RecompContext, updating its registers, flags and
 * memory and adding each block's cost to Scheduler.Cycles. Two memory areas tie them together: a
 * four-slot signed-byte list at 35256308 and a table of 112-byte records at 35261388. FUN_0203D7F4
 * clears a slot and shifts the later slots down. FUN_0203D848 stores a value in the list and may
 * swap one slot forward. FUN_0203D89C looks for a record whose halfword at offset 16 is zero, and
 * FUN_0203D8C0 zeroes that halfword and passes a record's nonzero entries to FUN_02075C14. Each
 * routine can be re-entered mid-body through Recomp's pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Clears slot R0 of the four-byte list at 35256308 by writing 0xFF there. For R0 of 0,
            /// 1 or 2, every later slot then moves down one place and slot 3 becomes 0xFF. Example:
            /// [5,6,7,8] with R0 = 1 becomes [5,7,8,0xFF]. R0 = 3 only clears the last slot. The
            /// routine ends by jumping to 33947905, the target FUN_0203D848 calls as FUN_02060100,
            /// with bit 0 set for Thumb.
            /// </summary>
            public static void FUN_0203D7F4( RecompContext ctx) {
Recomp.NoteEntry(33806324u);
// Return address with the Thumb bit stripped. A computed jump target equal to it is treated as a
// plain return, not an indirect jump.
uint var_745294_1 = ctx.R14 & 4294967294u;
// When Recomp holds a pending resume address matching one of these labels, execution continues
// there instead of rerunning the entry block.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(33806356u)) goto loc_0203D814;
if (Recomp.TakePendingResume(33806378u)) goto loc_0203D82A;
if (Recomp.TakePendingResume(33806394u)) goto loc_0203D83A;
}
// Charges the entry block's fetch cycles first, so the event check can run scheduled events once
// the count reaches Scheduler.NextEvent.
Scheduler.Cycles += CPUTiming.FetchCycles(33806304u, 6, true);
Recomp.NoteBlock(ctx, 33806324u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806324u);
ctx.R2 = 0x0;
// R2 becomes 0xFFFFFFFF, and its low byte 0xFF is the empty marker written into the list.
ctx.R2 = ~ctx.R2;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806400u);
ctx.R1 = 35256308u;
// Z comes only from R0 == 0, and the store that follows leaves flags alone, so the branch still
// tests the index.
uint var_755534 = ctx.R0;
ctx.Z = (var_755534 == 0u);
Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806356u, true);
goto loc_0203D814;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806336u, 10, true);
ctx.R3 = 1u;
// Each slot is read as a signed byte and stored back truncated, so its value moves unchanged. Slot
// 3 is refilled with 0xFF last.
ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R3));
Memory.Write8(ctx.R1, (byte)ctx.R3);
ctx.R3 = 2u;
ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R3));
Memory.Write8(ctx.R1 + 1u, (byte)ctx.R3);
ctx.R3 = 3u;
ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R3));
Memory.Write8(ctx.R1 + 2u, (byte)ctx.R3);
Memory.Write8(ctx.R1 + 3u, (byte)ctx.R2);
loc_0203D814: // @0203D814
Scheduler.Cycles += CPUTiming.FetchCycles(33806336u, 2, true);
// After the R0 == 0 path, R0 is still 0, so this test and the next fail; at most one shift path
// runs per call.
uint var_755411 = ctx.R0 - 1u;
ctx.Z = (var_755411 == 0u);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806378u, true);
goto loc_0203D82A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806336u, 4, true) + CPUTiming.FetchCycles(33806368u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806400u);
ctx.R2 = 35256308u;
ctx.R1 = 2u;
ctx.R1 = (uint)(sbyte)(Memory.Read8(ctx.R2 + ctx.R1));
Memory.Write8(ctx.R2 + 1u, (byte)ctx.R1);
ctx.R1 = 3u;
ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R2 + ctx.R1));
// R1 becomes 3 - 4 = 0xFFFFFFFF, whose low byte refills slot 3.
ctx.R1 = ctx.R1 - 4u;
Memory.Write8(ctx.R2 + 2u, (byte)ctx.R3);
Memory.Write8(ctx.R2 + 3u, (byte)ctx.R1);
loc_0203D82A: // @0203D82A
Scheduler.Cycles += CPUTiming.FetchCycles(33806368u, 2, true);
uint var_755527 = ctx.R0;
uint var_7552141 = 2u;
uint var_7552142 = var_755527 - var_7552141;
ctx.N = ((int)(var_7552142) < 0);
ctx.Z = (var_7552142 == 0u);
ctx.C = (var_755527 >= var_7552141);
ctx.V = (((int)((var_755527 ^var_7552141) & (var_755527 ^var_7552142))) < 0);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806394u, true);
goto loc_0203D83A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806368u, 6, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806400u);
ctx.R1 = 35256308u;
ctx.R0 = 3u;
ctx.R2 = (uint)(sbyte)(Memory.Read8(ctx.R1 + ctx.R0));
// R0 is replaced by 3 - 4 = 0xFFFFFFFF, so on this path the tail jump sees R0 = -1 rather than the
// index.
uint var_7553164 = ctx.R0;
uint var_7553165 = 4u;
uint var_7553166 = var_7553164 - var_7553165;
ctx.N = ((int)(var_7553166) < 0);
ctx.Z = (var_7553166 == 0u);
ctx.C = (var_7553164 >= var_7553165);
ctx.V = (((int)((var_7553164 ^var_7553165) & (var_7553164 ^var_7553166))) < 0);
ctx.R0 = var_7553166;
Memory.Write8(ctx.R1 + 2u, (byte)ctx.R2);
Memory.Write8(ctx.R1 + 3u, (byte)ctx.R0);
loc_0203D83A: // @0203D83A
Scheduler.Cycles += CPUTiming.FetchCycles(33806368u, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806404u);
// The target has bit 0 set, so JumpCycles charges a Thumb jump, and bit 0 is stripped before the
// target is compared.
ctx.R3 = 33947905u;
uint var_756400 = ctx.R3;
Scheduler.Cycles += CPUTiming.JumpCycles(var_756400, (var_756400 & 1u) != 0);
uint var_756401 = var_756400 & 4294967294u;
// A target equal to the return address just returns, and a target at one of this routine's labels
// jumps there. Any other address from 33806326 up to 0x52 bytes beyond throws JumpError.
// Everything else goes through IndirectJump and then TailJump with the saved R14.
if ((var_756401 == var_745294_1)) goto loc_0203D852;
if ((var_756401 == 33806356u)) goto loc_0203D814;
if ((var_756401 == 33806378u)) goto loc_0203D82A;
if ((var_756401 == 33806394u)) goto loc_0203D83A;
if ((var_756401 - 33806326u) < 0x52u) throw Recomp.JumpError("FUN_0203D7F4", 0x0203D83Cu, var_756400);
var var_756402 = ctx.R14;
Recomp.IndirectJump(ctx, var_756400);
Recomp.TailJump(ctx, var_756402, var_745294_1);
loc_0203D852: // @0203D852
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Stores R0 into the list slot whose index FUN_0203D0AC returns. It then scans slots 0 to
        /// 3 for the first non-empty one whose record has byte 15 at offset 12. For that slot it
        /// calls FUN_0203D0AC again, swaps the slot with the one just before the returned index,
        /// and stops scanning. Every path then calls FUN_02060100 before restoring registers and
        /// returning.
        /// </summary>
        public static void FUN_0203D848( RecompContext ctx) {
Recomp.NoteEntry(33806408u);
uint var_746294_1 = ctx.R14 & 4294967294u;
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(33806416u)) goto loc_0203D850;
if (Recomp.TakePendingResume(33806432u)) goto loc_0203D860;
if (Recomp.TakePendingResume(33806456u)) goto loc_0203D878;
if (Recomp.TakePendingResume(33806470u)) goto loc_0203D886;
if (Recomp.TakePendingResume(33806472u)) goto loc_0203D888;
if (Recomp.TakePendingResume(33806476u)) goto loc_0203D88C;
if (Recomp.TakePendingResume(33806480u)) goto loc_0203D890;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806400u, 4, true);
Recomp.NoteBlock(ctx, 33806408u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806408u);
// Pushes R3–R7 and R14 in a 24-byte frame. The loop keeps its state in R4–R7, and the saved R14 is
// popped as the return target.
uint var_756407 = ctx.R13;
uint var_7564107 = var_756407 - 24u;
Memory.Write32(var_7564107, ctx.R3);
Memory.Write32(var_7564107 + 4u, ctx.R4);
Memory.Write32(var_7564107 + 8u, ctx.R5);
Memory.Write32(var_7564107 + 12u, ctx.R6);
Memory.Write32(var_7564107 + 16u, ctx.R7);
Memory.Write32(var_7564107 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(var_7564107, 6, true);
ctx.R13 -= 24u;
// Adding zero copies R0 into R5, which keeps the value to store because R0 is replaced by the
// call's result.
uint var_756413 = ctx.R0;
uint var_7564142 = 0u;
uint var_7564143 = var_756413 + var_7564142;
ctx.N = ((int)(var_7564143) < 0);
ctx.Z = (var_7564143 == 0u);
ctx.C = (var_7564143 < var_756413);
ctx.V = (((int)((var_756413 ^var_7564143) & (var_7564142 ^var_7564143))) < 0);
ctx.R5 = var_7564143;
// The call gets the resume address with bit 0 set as R14. PushActiveCall and TryResumeAt let an
// unwind either re-enter at loc_0203D850 or leave this routine.
Scheduler.Cycles += CPUTiming.JumpCycles(33804460u, true);
ctx.R14 = 33806417u;
Recomp.PushActiveCall(33806416u);
Funcs.FUN_0203D0AC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33806416u)) return;
loc_0203D850: // @0203D850
Scheduler.Cycles += CPUTiming.FetchCycles(33806400u, 8, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806484u);
ctx.R4 = 35256308u;
ctx.R6 = 0u;
// The saved value goes into the slot at the index the call returned in R0.
Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R5);
ctx.R0 = 112u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806488u);
ctx.R1 = 35261388u;
ctx.R7 = 112u;
// R0 = 112 - 113 = 0xFFFFFFFF, the sign-extended empty marker each slot is compared with. R7 = 112
// is the record size and R6 = 0 starts the slot counter.
ctx.R0 = ctx.R0 - 113u;
Scheduler.Cycles += CPUTiming.JumpCycles(33806472u, true);
goto loc_0203D888;
loc_0203D860: // @0203D860
Scheduler.Cycles += CPUTiming.FetchCycles(33806432u, 4, true);
Recomp.NoteBlock(ctx, 33806432u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806432u);
// The slot is read as a signed byte, so 0xFF becomes 0xFFFFFFFF and matches R0. R5 keeps the
// slot's address for the swap.
ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R4 + ctx.R6));
ctx.R5 = ctx.R4 + ctx.R6;
uint var_764331 = ctx.R3 - ctx.R0;
ctx.Z = (var_764331 == 0u);
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806470u, true);
goto loc_0203D886;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806432u, 6, true);
ctx.R2 = ctx.R3;
// Record address = 35261388 + slot value × 112. For example, slot value 2 gives 35261612, and its
// byte at +12 is compared with 15.
uint var_764356 = ctx.R7 * ctx.R2;
ctx.R2 = var_764356;
ctx.R2 = ctx.R1 + ctx.R2;
ctx.R2 = Memory.Read8(ctx.R2 + 12u);
uint var_764360 = ctx.R2;
uint var_764361 = 15u;
uint var_764362 = var_764360 - var_764361;
ctx.N = ((int)(var_764362) < 0);
ctx.Z = (var_764362 == 0u);
ctx.C = (var_764360 >= var_764361);
ctx.V = (((int)((var_764360 ^var_764361) & (var_764360 ^var_764362))) < 0);
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806470u, true);
goto loc_0203D886;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806432u, 2, true);
// The call runs with R0 still 0xFFFFFFFF, R1 the record table base, R2 = 15 and R3 the slot value.
// The R0 it returns picks the swap partner.
Scheduler.Cycles += CPUTiming.JumpCycles(33804460u, true);
ctx.R14 = 33806457u;
Recomp.PushActiveCall(33806456u);
Funcs.FUN_0203D0AC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33806456u)) return;
loc_0203D878: // @0203D878
Scheduler.Cycles += CPUTiming.FetchCycles(33806432u, 4, true) + CPUTiming.FetchCycles(33806464u, 3, true);
ctx.R1 = 0u;
// The matched slot takes the value at index R0 - 1, and that slot takes the matched value.
// Example: slots [4,9,0xFF,0xFF], match at slot 0, call returns 2, giving [9,4,0xFF,0xFF].
ctx.R2 = (uint)(sbyte)(Memory.Read8(ctx.R5 + ctx.R1));
uint var_764389 = ctx.R0;
uint var_7643137 = 1u;
uint var_7643138 = var_764389 - var_7643137;
ctx.N = ((int)(var_7643138) < 0);
ctx.Z = (var_7643138 == 0u);
ctx.C = (var_764389 >= var_7643137);
ctx.V = (((int)((var_764389 ^var_7643137) & (var_764389 ^var_7643138))) < 0);
ctx.R1 = var_7643138;
ctx.R0 = (uint)(sbyte)(Memory.Read8(ctx.R4 + ctx.R1));
Memory.Write8(ctx.R5, (byte)ctx.R0);
Memory.Write8(ctx.R4 + ctx.R1, (byte)ctx.R2);
// After one swap the scan ends and control goes straight to the FUN_02060100 call.
Scheduler.Cycles += CPUTiming.JumpCycles(33806476u, true);
goto loc_0203D88C;
loc_0203D886: // @0203D886
Scheduler.Cycles += CPUTiming.FetchCycles(33806464u, 1, true);
// The loop continues while R6 < 4 as a signed compare (N != V), so it covers slots 0 to 3.
ctx.R6 = ctx.R6 + 1u;
loc_0203D888: // @0203D888
Scheduler.Cycles += CPUTiming.FetchCycles(33806464u, 2, true);
uint var_764511 = ctx.R6;
uint var_7645146 = 4u;
uint var_7645147 = var_764511 - var_7645146;
ctx.N = ((int)(var_7645147) < 0);
ctx.Z = (var_7645147 == 0u);
ctx.C = (var_764511 >= var_7645146);
ctx.V = (((int)((var_764511 ^var_7645146) & (var_764511 ^var_7645147))) < 0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806432u, true);
goto loc_0203D860;
}
loc_0203D88C: // @0203D88C
Scheduler.Cycles += CPUTiming.FetchCycles(33806464u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33947904u, true);
ctx.R14 = 33806481u;
Recomp.PushActiveCall(33806480u);
Funcs.FUN_02060100(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33806480u)) return;
loc_0203D890: // @0203D890
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33806464u, 1, true);
// Pops R3–R7 and the saved return address. The extra cycle and the SequentialSaving adjustment
// price the multi-word load.
uint var_764572 = ctx.R13;
uint var_7645144 = var_764572;
ctx.R3 = Memory.Read32(var_7645144);
ctx.R4 = Memory.Read32(var_7645144 + 4u);
ctx.R5 = Memory.Read32(var_7645144 + 8u);
ctx.R6 = Memory.Read32(var_7645144 + 12u);
ctx.R7 = Memory.Read32(var_7645144 + 16u);
uint var_764569 = Memory.Read32(var_7645144 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(var_7645144, 6, false);
ctx.R13 = var_764572 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(var_764569, (var_764569 & 1u) != 0);
uint var_764570 = var_764569 & 4294967294u;
// The return is dispatched on the popped address: a match with the entry R14 returns, internal
// labels are jumped to, and other in-range addresses throw JumpError.
if ((var_764570 != var_746294_1)) {
if ((var_764570 == 33806432u)) goto loc_0203D860;
if ((var_764570 == 33806470u)) goto loc_0203D886;
if ((var_764570 == 33806472u)) goto loc_0203D888;
if ((var_764570 == 33806476u)) goto loc_0203D88C;
if ((var_764570 - 33806410u) < 0x52u) throw Recomp.JumpError("FUN_0203D848", 0x0203D890u, var_764569);
var var_764571 = ctx.R14;
Recomp.IndirectJump(ctx, var_764569);
Recomp.TailJump(ctx, var_764571, var_746294_1);
}
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((var_764569 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Scans 32 records of 112 bytes at 35261388 for the first whose halfword at offset 16 is
        /// zero and returns its index in R0, or 0xFFFFFFFF if none is zero. Example: records 0 and
        /// 1 nonzero and record 2 zero gives R0 = 2. The routine pushes nothing and returns through
        /// the live R14.
        /// </summary>
        public static void FUN_0203D89C( RecompContext ctx) {
Recomp.NoteEntry(33806492u);
uint var_747294_1 = ctx.R14 & 4294967294u;
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(33806500u)) goto loc_0203D8A4;
if (Recomp.TakePendingResume(33806514u)) goto loc_0203D8B2;
if (Recomp.TakePendingResume(33806522u)) goto loc_0203D8BA;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806464u, 2, true) + CPUTiming.FetchCycles(33806496u, 2, true);
Recomp.NoteBlock(ctx, 33806492u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806492u);
ctx.R0 = 0u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806524u);
ctx.R3 = 35261388u;
ctx.R1 = 112u;
// Entry goes to the loop test first, so each index is checked against 32 before any record is
// read.
Scheduler.Cycles += CPUTiming.JumpCycles(33806514u, true);
goto loc_0203D8B2;
loc_0203D8A4: // @0203D8A4
Scheduler.Cycles += CPUTiming.FetchCycles(33806496u, 6, true);
Recomp.NoteBlock(ctx, 33806500u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806500u);
ctx.R2 = ctx.R0;
// Record address = base + index × 112. The halfword at +16 is the same field FUN_0203D8C0 zeroes.
uint var_747325 = ctx.R1 * ctx.R2;
ctx.R2 = var_747325;
ctx.R2 = ctx.R3 + ctx.R2;
ctx.R2 = Loads.Halfword(ctx.R2 + 16u);
uint var_747332 = ctx.R2;
uint var_747333 = 0u;
uint var_747334 = var_747332 - var_747333;
ctx.N = ((int)(var_747334) < 0);
ctx.Z = (var_747334 == 0u);
ctx.C = (var_747332 >= var_747333);
ctx.V = (((int)((var_747332 ^var_747333) & (var_747332 ^var_747334))) < 0);
// A zero halfword leaves the loop with R0 still the matching index, skipping the -1 result.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806522u, true);
goto loc_0203D8BA;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806496u, 1, true);
ctx.R0 = ctx.R0 + 1u;
loc_0203D8B2: // @0203D8B2
Scheduler.Cycles += CPUTiming.FetchCycles(33806496u, 2, true);
// Only N, C and V are set here, since the signed less-than test N != V does not use Z.
uint var_747352 = ctx.R0;
uint var_747353 = 32u;
uint var_747354 = var_747352 - var_747353;
ctx.N = ((int)(var_747354) < 0);
ctx.C = (var_747352 >= var_747353);
ctx.V = (((int)((var_747352 ^var_747353) & (var_747352 ^var_747354))) < 0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806500u, true);
goto loc_0203D8A4;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806496u, 2, true);
ctx.R0 = 0u;
// R0 = ~0 = 0xFFFFFFFF reports that all 32 records were nonzero.
uint var_7473124 = ~ctx.R0;
ctx.N = ((int)(var_7473124) < 0);
ctx.Z = (var_7473124 == 0u);
ctx.R0 = var_7473124;
loc_0203D8BA: // @0203D8BA
Scheduler.Cycles += CPUTiming.FetchCycles(33806496u, 1, true);
// The return is dispatched on R14, with 33806494 and 0x22 bounding this routine's own range.
uint var_7473130 = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(var_7473130, (var_7473130 & 1u) != 0);
uint var_7473131 = var_7473130 & 4294967294u;
if ((var_7473131 != var_747294_1)) {
if ((var_7473131 == 33806500u)) goto loc_0203D8A4;
if ((var_7473131 == 33806514u)) goto loc_0203D8B2;
if ((var_7473131 == 33806522u)) goto loc_0203D8BA;
if ((var_7473131 - 33806494u) < 0x22u) throw Recomp.JumpError("FUN_0203D89C", 0x0203D8BAu, var_7473130);
var var_7473132 = ctx.R14;
Recomp.IndirectJump(ctx, var_7473130);
Recomp.TailJump(ctx, var_7473132, var_747294_1);
}
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Zeroes the halfword at offset 16 of record R0 in the table at 35261388, the field
        /// FUN_0203D89C tests, and stops there if R1 is zero. Otherwise, for each nonzero halfword
        /// at offsets 42 to 56, it calls FUN_02075C14 with that halfword in R0, R1 = 1 and R2 = 0.
        /// Example: record 3 starts at 35261388 + 336 = 35261724.
        /// </summary>
        public static void FUN_0203D8C0( RecompContext ctx) {
Recomp.NoteEntry(33806528u);
uint var_748294_1 = ctx.R14 & 4294967294u;
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(33806550u)) goto loc_0203D8D6;
if (Recomp.TakePendingResume(33806568u)) goto loc_0203D8E8;
if (Recomp.TakePendingResume(33806574u)) goto loc_0203D8EE;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806528u, 9, true);
Recomp.NoteBlock(ctx, 33806528u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806528u);
uint var_748497 = ctx.R13;
uint var_7484107 = var_748497 - 24u;
Memory.Write32(var_7484107, ctx.R3);
Memory.Write32(var_7484107 + 4u, ctx.R4);
Memory.Write32(var_7484107 + 8u, ctx.R5);
Memory.Write32(var_7484107 + 12u, ctx.R6);
Memory.Write32(var_7484107 + 16u, ctx.R7);
Memory.Write32(var_7484107 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(var_7484107, 6, true);
ctx.R13 -= 24u;
// R4 holds the record address for the whole loop. R5 = 0 is both the value stored at +16 and the
// first loop index.
ctx.R2 = 112u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33806576u);
ctx.R3 = 35261388u;
uint var_748615 = ctx.R0 * ctx.R2;
ctx.R2 = var_748615;
ctx.R4 = ctx.R3 + ctx.R2;
ctx.R5 = 0u;
Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R5);
uint var_748623 = ctx.R1;
uint var_748624 = 0u;
uint var_748625 = var_748623 - var_748624;
ctx.N = ((int)(var_748625) < 0);
ctx.Z = (var_748625 == 0u);
ctx.C = (var_748623 >= var_748624);
ctx.V = (((int)((var_748623 ^var_748624) & (var_748623 ^var_748625))) < 0);
// A zero R1 skips the loop and goes straight to the epilogue.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806574u, true);
goto loc_0203D8EE;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806528u, 2, true);
// R6 = 1 and R7 = 0 stay fixed, so every call gets the same R1 and R2. The loop depends on R4–R7
// surviving the call, as the ARM calling convention requires of callees.
ctx.R6 = 1u;
ctx.R7 = ctx.R5;
loc_0203D8D6: // @0203D8D6
Scheduler.Cycles += CPUTiming.FetchCycles(33806528u, 5, true);
Recomp.NoteBlock(ctx, 33806550u);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33806550u);
// The entry index is doubled into a byte offset; for example, entry 3 reads R4 + 6 + 42 = R4 + 48.
ctx.R0 = ctx.R5 << 1;
ctx.R0 = ctx.R4 + ctx.R0;
ctx.R0 = Loads.Halfword(ctx.R0 + 42u);
uint var_748642 = ctx.R0;
ctx.Z = (var_748642 == 0u);
// Zero entries are skipped without a call.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806568u, true);
goto loc_0203D8E8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(33806560u, 4, true);
ctx.R1 = ctx.R6;
uint var_748654 = ctx.R7;
uint var_748655 = 0u;
uint var_748656 = var_748654 + var_748655;
ctx.N = ((int)(var_748656) < 0);
ctx.Z = (var_748656 == 0u);
ctx.C = (var_748656 < var_748654);
ctx.V = (((int)((var_748654 ^var_748656) & (var_748655 ^var_748656))) < 0);
ctx.R2 = var_748656;
Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, true);
ctx.R14 = 33806569u;
Recomp.PushActiveCall(33806568u);
Funcs.FUN_02075C14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33806568u)) return;
loc_0203D8E8: // @0203D8E8
Scheduler.Cycles += CPUTiming.FetchCycles(33806560u, 3, true);
// The loop continues while R5 < 8 as a signed compare, so it covers entries 0 to 7.
ctx.R5 = ctx.R5 + 1u;
uint var_748695 = ctx.R5;
uint var_748696 = 8u;
uint var_748697 = var_748695 - var_748696;
ctx.N = ((int)(var_748697) < 0);
ctx.Z = (var_748697 == 0u);
ctx.C = (var_748695 >= var_748696);
ctx.V = (((int)((var_748695 ^var_748696) & (var_748695 ^var_748697))) < 0);
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(33806550u, true);
goto loc_0203D8D6;
}
loc_0203D8EE: // @0203D8EE
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33806560u, 1, true);
// Pops R3–R7 and the return address from the 24-byte entry frame. The return is then dispatched
// with 33806530 and 0x32 bounding this routine's range.
uint var_748702 = ctx.R13;
uint var_7487155 = var_748702;
ctx.R3 = Memory.Read32(var_7487155);
ctx.R4 = Memory.Read32(var_7487155 + 4u);
ctx.R5 = Memory.Read32(var_7487155 + 8u);
ctx.R6 = Memory.Read32(var_7487155 + 12u);
ctx.R7 = Memory.Read32(var_7487155 + 16u);
uint var_748704 = Memory.Read32(var_7487155 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(var_7487155, 6, false);
ctx.R13 = var_748702 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(var_748704, (var_748704 & 1u) != 0);
uint var_748705 = var_748704 & 4294967294u;
if ((var_748705 != var_748294_1)) {
if ((var_748705 == 33806550u)) goto loc_0203D8D6;
if ((var_748705 == 33806568u)) goto loc_0203D8E8;
if ((var_748705 == 33806574u)) goto loc_0203D8EE;
if ((var_748705 - 33806530u) < 0x32u) throw Recomp.JumpError("FUN_0203D8C0", 0x0203D8EEu, var_748704);
var var_748706 = ctx.R14;
Recomp.IndirectJump(ctx, var_748704);
Recomp.TailJump(ctx, var_748706, var_748294_1);
}
// The Thumb bit of the popped return address goes into CPSR bit 5.
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((var_748704 & 1u) << 5), 0xFF);
        }
    }
}
}
