/*
 * Runs one Thumb routine of the ARM9 at guest address 0x0203A580 as a loop over a switch whose
 * cases are its basic blocks, keyed by guest address, and charges fetch, load and branch timing to
 * Scheduler.Cycles as each block runs. The routine saves R4-R7 and R14, reserves 100 bytes of
 * stack and takes three inputs: R0 kept in R5 as a base pointer, R1 kept in R4 and R2 kept in R6.
 * It decrements a counter at [R5+68] and returns early while that counter stays positive.
 * Otherwise it takes one of two paths. One runs a cascade of FUN_020B2AC4/FUN_020B2B70 pairs that
 * write words at offsets from R5 and R4; the other fills stack areas passed through a chain of
 * helpers. Every call goes through PushActiveCall/PopActiveCall and may end the method while
 * Recomp unwinds, and a later entry can resume at the matching block through the pending-resume
 * checks at the top.
 */
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        #region FUN_0203A580
        /// <summary>
        /// Works entirely through ctx and global state. Its results are what it leaves in the ctx
        /// registers, in guest memory and in Scheduler.Cycles; the C# method itself returns
        /// nothing.
        /// </summary>
        public static void FUN_0203A580(RecompContext ctx) {
            // NoteEntry is given the routine's own entry address before any resume decision is
            // made, so it runs on fresh entries and resumed entries alike.
            Recomp.NoteEntry(0x0203A580u);
            // savedFlags holds the caller's return address with bit 0, the Thumb marker, cleared.
            // The epilogue compares the popped return target against it to tell a normal return
            // from any other jump. Example: R14 = 0x02001235 on entry gives 0x02001234.
            uint savedFlags = ctx.R14 & ~1u;
            // block holds the guest address of the basic block to run next. It starts at the entry
            // block unless a pending resume picks another.
            uint block = 0x0203A580u;
            // When Recomp holds a pending resume, the chain below tries each resume point in
            // ascending address order and stops at the first one TakePendingResume accepts. The
            // list holds every case label of the switch except the entry, so an accepted resume
            // always lands on a block the switch has. If none is accepted, execution starts at the
            // entry block as usual.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203A59Au)) { block = 0x0203A59Au; }
                else if (Recomp.TakePendingResume(0x0203A5A4u)) { block = 0x0203A5A4u; }
                else if (Recomp.TakePendingResume(0x0203A5AEu)) { block = 0x0203A5AEu; }
                else if (Recomp.TakePendingResume(0x0203A5C0u)) { block = 0x0203A5C0u; }
                else if (Recomp.TakePendingResume(0x0203A5C8u)) { block = 0x0203A5C8u; }
                else if (Recomp.TakePendingResume(0x0203A5D8u)) { block = 0x0203A5D8u; }
                else if (Recomp.TakePendingResume(0x0203A5E0u)) { block = 0x0203A5E0u; }
                else if (Recomp.TakePendingResume(0x0203A5E4u)) { block = 0x0203A5E4u; }
                else if (Recomp.TakePendingResume(0x0203A5ECu)) { block = 0x0203A5ECu; }
                else if (Recomp.TakePendingResume(0x0203A5FCu)) { block = 0x0203A5FCu; }
                else if (Recomp.TakePendingResume(0x0203A604u)) { block = 0x0203A604u; }
                else if (Recomp.TakePendingResume(0x0203A60Eu)) { block = 0x0203A60Eu; }
                else if (Recomp.TakePendingResume(0x0203A610u)) { block = 0x0203A610u; }
                else if (Recomp.TakePendingResume(0x0203A618u)) { block = 0x0203A618u; }
                else if (Recomp.TakePendingResume(0x0203A624u)) { block = 0x0203A624u; }
                else if (Recomp.TakePendingResume(0x0203A62Au)) { block = 0x0203A62Au; }
                else if (Recomp.TakePendingResume(0x0203A640u)) { block = 0x0203A640u; }
                else if (Recomp.TakePendingResume(0x0203A64Cu)) { block = 0x0203A64Cu; }
                else if (Recomp.TakePendingResume(0x0203A64Eu)) { block = 0x0203A64Eu; }
                else if (Recomp.TakePendingResume(0x0203A656u)) { block = 0x0203A656u; }
                else if (Recomp.TakePendingResume(0x0203A662u)) { block = 0x0203A662u; }
                else if (Recomp.TakePendingResume(0x0203A664u)) { block = 0x0203A664u; }
                else if (Recomp.TakePendingResume(0x0203A66Cu)) { block = 0x0203A66Cu; }
                else if (Recomp.TakePendingResume(0x0203A678u)) { block = 0x0203A678u; }
                else if (Recomp.TakePendingResume(0x0203A67Au)) { block = 0x0203A67Au; }
                else if (Recomp.TakePendingResume(0x0203A688u)) { block = 0x0203A688u; }
                else if (Recomp.TakePendingResume(0x0203A692u)) { block = 0x0203A692u; }
                else if (Recomp.TakePendingResume(0x0203A6A0u)) { block = 0x0203A6A0u; }
                else if (Recomp.TakePendingResume(0x0203A6ACu)) { block = 0x0203A6ACu; }
                else if (Recomp.TakePendingResume(0x0203A6AEu)) { block = 0x0203A6AEu; }
                else if (Recomp.TakePendingResume(0x0203A6B6u)) { block = 0x0203A6B6u; }
                else if (Recomp.TakePendingResume(0x0203A6BEu)) { block = 0x0203A6BEu; }
                else if (Recomp.TakePendingResume(0x0203A6CAu)) { block = 0x0203A6CAu; }
                else if (Recomp.TakePendingResume(0x0203A6D2u)) { block = 0x0203A6D2u; }
                else if (Recomp.TakePendingResume(0x0203A6D8u)) { block = 0x0203A6D8u; }
                else if (Recomp.TakePendingResume(0x0203A6DAu)) { block = 0x0203A6DAu; }
                else if (Recomp.TakePendingResume(0x0203A6E6u)) { block = 0x0203A6E6u; }
                else if (Recomp.TakePendingResume(0x0203A6EEu)) { block = 0x0203A6EEu; }
                else if (Recomp.TakePendingResume(0x0203A6F4u)) { block = 0x0203A6F4u; }
                else if (Recomp.TakePendingResume(0x0203A700u)) { block = 0x0203A700u; }
                else if (Recomp.TakePendingResume(0x0203A70Au)) { block = 0x0203A70Au; }
                else if (Recomp.TakePendingResume(0x0203A71Eu)) { block = 0x0203A71Eu; }
                else if (Recomp.TakePendingResume(0x0203A728u)) { block = 0x0203A728u; }
                else if (Recomp.TakePendingResume(0x0203A730u)) { block = 0x0203A730u; }
                else if (Recomp.TakePendingResume(0x0203A736u)) { block = 0x0203A736u; }
                else if (Recomp.TakePendingResume(0x0203A73Cu)) { block = 0x0203A73Cu; }
                else if (Recomp.TakePendingResume(0x0203A742u)) { block = 0x0203A742u; }
            }
            // Each case ends by setting block and breaking out of the switch, which brings control
            // back here. The only ways out of this loop are the returns after an unwinding call,
            // the JumpError throw and the return at the end of the epilogue.
            while (true) {
                switch (block) {
                    case 0x0203A580u: {
                        // Entry block: the fetch cost of its first eight Thumb instructions is
                        // charged up front. The first FetchCycles argument in every case is the
                        // 32-byte-aligned address of the instructions being counted, so a run that
                        // crosses such a boundary is charged in two parts, as at 0x0203A59A.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A580u, 8, true);
                        Recomp.NoteBlock(ctx, 0x0203A580u);
                        // Pending scheduler events are handled only here, in the entry block, once
                        // the accumulated cycles reach Scheduler.NextEvent. Later blocks only add
                        // cycles.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x0203A580u);
                        }
                        // STMDB r13!, {r4-r7, r14}
                        uint stackPointer = ctx.R13;
                        // The five saved registers take 20 bytes below the incoming stack pointer,
                        // with the lowest register at the lowest address, as a full-descending
                        // STMDB stores them: R4 at frame and R14 at frame+16.
                        uint frame = stackPointer - 20u;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R14);
                        // The five stores are consecutive words, so SequentialSaving for a
                        // five-word run starting at frame is taken back off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
                        // R13 is written only after all five stores, so every slot is addressed
                        // from frame rather than from the register being changed.
                        ctx.R13 = stackPointer - 20u;
                        // Another 100 bytes are reserved for locals. This code forms the stack
                        // offsets 0, 12, 40, 52, 64, 76, 80, 84 and 88 from this R13, and the
                        // epilogue adds the 100 back before popping.
                        ctx.R13 = ctx.R13 - 100u;
                        // The three arguments are moved into R5, R4 and R6, registers this routine
                        // saved on entry. The blocks below read them after calls as if the calls
                        // keep them.
                        ctx.R5 = ctx.R0;
                        // R0 now holds the counter word at [R5+68].
                        ctx.R0 = Loads.Word(ctx.R5 + 68u);
                        ctx.R4 = ctx.R1;
                        ctx.R6 = ctx.R2;
                        // A zero counter skips the decrement and goes straight to 0x0203A59A, so a
                        // stored zero stays zero.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A59Au, true);
                            block = 0x0203A59Au;
                            break;
                        }
                        // Non-zero counter: the four instructions that decrement, store and
                        // compare it are charged here.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A580u, 4, true);
                        ctx.R0 = ctx.R0 - 1u;
                        // The decremented value is stored back before it is tested, so the
                        // decrement persists whichever branch follows.
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 68u, ctx.R0);
                        {
                            // Flag-setting compare of the new counter with zero. Subtracting zero
                            // leaves res equal to a, so C always comes out true and V false, and
                            // only N and Z decide the branch.
                            uint a = ctx.R0;
                            uint b = 0u;
                            uint res = a - b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = a >= b;
                            ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                        }
                        // Branches when the new counter is zero or negative as a signed value (Z
                        // set, or N differing from V). Example: a stored 1 becomes 0 and branches.
                        // A stored 3 becomes 2 and falls through, so the routine returns at once.
                        // A stored 0xFFFFFFFF becomes 0xFFFFFFFE with N set, and branches.
                        if (ctx.Z || ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A59Au, true);
                            block = 0x0203A59Au;
                            break;
                        }
                        // A positive count remains, so nothing else is done on this call and
                        // control goes straight to the epilogue.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A580u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A742u, true);
                        block = 0x0203A742u;
                        break;
                    }
                    // Chooses the path by the third argument kept in R6. A value of 4 or 0 goes to
                    // 0x0203A5A4; any other value goes to 0x0203A6AE.
                    case 0x0203A59Au: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A580u, 2, true);
                        // Compare with 4: only Z is derived from R6 - 4, because only the equal
                        // test follows.
                        ctx.Z = ctx.R6 - 4u == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A5A4u, true);
                            block = 0x0203A5A4u;
                            break;
                        }
                        // The R6 == 0 test straddles two fetch windows: its compare sits at
                        // 0x0203A59E, in the 0x0203A580 window, and its branch at 0x0203A5A0, in
                        // the next window.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A580u, 1, true) + CPUTiming.FetchCycles(0x0203A5A0u, 1, true);
                        ctx.Z = ctx.R6 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A5A4u, true);
                            block = 0x0203A5A4u;
                            break;
                        }
                        // Charges the unconditional branch at 0x0203A5A2, which is taken when R6
                        // is neither 4 nor 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5A0u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6AEu, true);
                        block = 0x0203A6AEu;
                        break;
                    }
                    // R7 takes the word at [R5+64] before the call, so it can be compared with the
                    // call's result in the next block.
                    case 0x0203A5A4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5A0u, 5, true);
                        ctx.R0 = ctx.R5;
                        ctx.R7 = Loads.Word(ctx.R5 + 64u);
                        {
                            // R0 = R5 + 28 with flags set. The sum is the only argument this block
                            // prepares for FUN_020B27EC.
                            uint a = ctx.R0;
                            uint b = 28u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        // Every call site follows the same protocol: charge the branch, set R14 to
                        // the return address with bit 0 set so the return runs in Thumb state,
                        // register the return address with PushActiveCall, make the call, then
                        // PopActiveCall.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27ECu, true);
                        ctx.R14 = 0x0203A5AFu;
                        Recomp.PushActiveCall(0x0203A5AEu);
                        Funcs.FUN_020B27EC(ctx);
                        Recomp.PopActiveCall();
                        // If Recomp is unwinding after the call and TryResumeAt does not claim
                        // this return address, the method returns at once. The guest stack frame
                        // is still in place at that point. Otherwise execution continues at the
                        // block named for the return address.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5AEu)) {
                            return;
                        }
                        block = 0x0203A5AEu;
                        break;
                    }
                    // Block after FUN_020B27EC returns: the result is in R0 and the [R5+64] value
                    // is in R7.
                    case 0x0203A5AEu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5A0u, 2, true);
                        {
                            uint a = ctx.R7;
                            uint b = ctx.R0;
                            uint res = a - b;
                            ctx.N = (int)res < 0;
                            // Only N and V are updated here. Z and C keep their earlier values,
                            // which the test below does not read.
                            ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                        }
                        // N equal to V means R7 >= R0 as signed integers. Example: R7 = 5 and R0 =
                        // 3 give res 2 with N and V false, so control skips to 0x0203A6AE. R7 = 2
                        // and R0 = 5 give res 0xFFFFFFFD with N true and V false, so the
                        // fall-through runs.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6AEu, true);
                            block = 0x0203A6AEu;
                            break;
                        }
                        // Fall-through when [R5+64] is below FUN_020B27EC's result: seven
                        // instructions of argument setup for FUN_020B2A48.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5A0u, 7, true);
                        // R6 changes from the third argument to the stack address sp+88, and every
                        // following block up to 0x0203A6A0 passes it as R0. The 0x0203A6AE branch
                        // above is taken before this overwrite, so that path still sees the third
                        // argument in R6.
                        ctx.R6 = ctx.R13 + 88u;
                        ctx.R1 = ctx.R5;
                        ctx.R0 = ctx.R6;
                        // Arguments to FUN_020B2A48: R0 = sp+88, R1 = R5 + 28, and R2 = R7, the
                        // [R5+64] value, copied by the flag-setting add below.
                        ctx.R1 = ctx.R1 + 28u;
                        {
                            // A flag-setting add of zero: res equals a, so C and V always come out
                            // false and N and Z reflect the copied value. The same pattern recurs
                            // below as a register copy that also sets flags.
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R2 = res;
                        }
                        // The return address 0x0203A5C1 is 0x0203A5C0 with bit 0 set, matching the
                        // resume key that PushActiveCall receives.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2A48u, true);
                        ctx.R14 = 0x0203A5C1u;
                        Recomp.PushActiveCall(0x0203A5C0u);
                        Funcs.FUN_020B2A48(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5C0u)) {
                            return;
                        }
                        block = 0x0203A5C0u;
                        break;
                    }
                    case 0x0203A5C0u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5C0u, 4, true);
                        // ReadWordCycles charges a word load from 0x0203A748, just past the
                        // routine's last instruction, and R1 receives that constant directly.
                        // Every later literal constant in R1 is handled the same way, each with
                        // its own load address.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A748u);
                        ctx.R1 = 0x020FC3A0u;
                        {
                            // R0 is reset to R6 (sp+88) because FUN_020B2A48's result in R0 is not
                            // kept.
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A5C9u;
                        Recomp.PushActiveCall(0x0203A5C8u);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5C8u)) {
                            return;
                        }
                        block = 0x0203A5C8u;
                        break;
                    }
                    case 0x0203A5C8u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5C0u, 2, true);
                        // First of three tests. A non-zero result from FUN_020B2AC4 takes the
                        // branch below, and a zero result moves on to the next constant test at
                        // 0x0203A5E4. Each test calls FUN_020B2AC4 with sp+88 in R0 and a
                        // different constant in R1.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A5E4u, true);
                            block = 0x0203A5E4u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5C0u, 6, true);
                        // R4 is advanced to the second argument plus 68 and kept that way. The
                        // later blocks on this branch never read R4 again, and the branch ends at
                        // 0x0203A6A0.
                        ctx.R4 = ctx.R4 + 68u;
                        {
                            // Only C and V are computed for this add. N and Z are set a few steps
                            // on, to the values a flag-setting move of zero into R1 leaves.
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        // FUN_02032B14 is called with R0 = second argument + 68, R1 = 0 and R2 =
                        // 0.
                        ctx.R1 = 0u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R2 = 0u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14u, true);
                        ctx.R14 = 0x0203A5D9u;
                        Recomp.PushActiveCall(0x0203A5D8u);
                        Funcs.FUN_02032B14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5D8u)) {
                            return;
                        }
                        block = 0x0203A5D8u;
                        break;
                    }
                    // Loads another literal constant into R1 and passes sp+88 in R0 to
                    // FUN_020B2B70, whose result is stored in the next block.
                    case 0x0203A5D8u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5C0u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A74Cu);
                        ctx.R1 = 0x020FC3BCu;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A5E1u;
                        Recomp.PushActiveCall(0x0203A5E0u);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5E0u)) {
                            return;
                        }
                        block = 0x0203A5E0u;
                        break;
                    }
                    case 0x0203A5E0u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5E0u, 2, true);
                        // The FUN_020B2B70 result replaces the counter at [R5+68], the word the
                        // entry block decrements. The count behind the next entry's early return
                        // therefore comes from this call.
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 68u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6A0u, true);
                        block = 0x0203A6A0u;
                        break;
                    }
                    // Second test: FUN_020B2AC4 on sp+88 with the constant from 0x0203A750. A zero
                    // result moves on to the third test at 0x0203A610.
                    case 0x0203A5E4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5E0u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A750u);
                        ctx.R1 = 0x020FC3B0u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A5EDu;
                        Recomp.PushActiveCall(0x0203A5ECu);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5ECu)) {
                            return;
                        }
                        block = 0x0203A5ECu;
                        break;
                    }
                    case 0x0203A5ECu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5E0u, 2, true);
                        // A non-zero result runs FUN_02032B14 and FUN_020B2B70 and then hands the
                        // value to FUN_02032ADC.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A610u, true);
                            block = 0x0203A610u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5E0u, 6, true);
                        // Unlike 0x0203A5C8, R4 itself is not changed here. R0 is set to R4 + 68,
                        // and R4 is advanced only later, at 0x0203A604.
                        ctx.R0 = ctx.R4;
                        {
                            uint a = ctx.R0;
                            uint b = 68u;
                            uint res = a + b;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        ctx.R1 = 0u;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R2 = 0u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14u, true);
                        ctx.R14 = 0x0203A5FDu;
                        Recomp.PushActiveCall(0x0203A5FCu);
                        Funcs.FUN_02032B14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A5FCu)) {
                            return;
                        }
                        block = 0x0203A5FCu;
                        break;
                    }
                    case 0x0203A5FCu: {
                        // The fetch charge covers 0x0203A5FC and 0x0203A5FE in one 32-byte window
                        // and 0x0203A600 and 0x0203A602 in the next.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A5E0u, 2, true) + CPUTiming.FetchCycles(0x0203A600u, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A754u);
                        ctx.R1 = 0x020FC3B8u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A605u;
                        Recomp.PushActiveCall(0x0203A604u);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A604u)) {
                            return;
                        }
                        block = 0x0203A604u;
                        break;
                    }
                    case 0x0203A604u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A600u, 5, true);
                        // FUN_02032ADC receives R0 = second argument + 68 and R1 = the
                        // FUN_020B2B70 result. The result is moved out of R0 before R0 is
                        // overwritten.
                        ctx.R4 = ctx.R4 + 68u;
                        ctx.R1 = ctx.R0;
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ADCu, true);
                        ctx.R14 = 0x0203A60Fu;
                        Recomp.PushActiveCall(0x0203A60Eu);
                        Funcs.FUN_02032ADC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A60Eu)) {
                            return;
                        }
                        block = 0x0203A60Eu;
                        break;
                    }
                    // Joins the common tail at 0x0203A6A0.
                    case 0x0203A60Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A600u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6A0u, true);
                        block = 0x0203A6A0u;
                        break;
                    }
                    // Third test: FUN_020B2AC4 on sp+88 with the constant from 0x0203A758. A zero
                    // result falls through to the word copy at 0x0203A62A.
                    case 0x0203A610u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A600u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A758u);
                        ctx.R1 = 0x020FC394u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A619u;
                        Recomp.PushActiveCall(0x0203A618u);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A618u)) {
                            return;
                        }
                        block = 0x0203A618u;
                        break;
                    }
                    case 0x0203A618u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A600u, 2, true);
                        // A non-zero result fetches one value through FUN_020B2B70 and stores it
                        // at an offset from the second argument.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A62Au, true);
                            block = 0x0203A62Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A600u, 2, true) + CPUTiming.FetchCycles(0x0203A620u, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A75Cu);
                        ctx.R1 = 0x020FC3B4u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A625u;
                        Recomp.PushActiveCall(0x0203A624u);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A624u)) {
                            return;
                        }
                        block = 0x0203A624u;
                        break;
                    }
                    case 0x0203A624u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A620u, 3, true);
                        // The FUN_020B2B70 result is written to the word at second argument + 140.
                        // R4 keeps that address until the epilogue restores it.
                        ctx.R4 = ctx.R4 + 140u;
                        NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6A0u, true);
                        block = 0x0203A6A0u;
                        break;
                    }
                    case 0x0203A62Au: {
                        // Reached when all three earlier tests return zero. One cycle is added on
                        // top of the eleven fetches. The block copies three words from the area at
                        // second argument + 116 into the stack at sp+76.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203A620u, 11, true);
                        ctx.R3 = ctx.R4;
                        ctx.R3 = ctx.R3 + 116u;
                        // The first two words are loaded as one two-word run, so the saving for
                        // two sequential loads is subtracted. R3 ends 8 bytes on, at R4 + 124.
                        uint source = ctx.R3;
                        ctx.R0 = NTRModern.ARM9.Memory.Read32(source);
                        ctx.R1 = NTRModern.ARM9.Memory.Read32(source + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R3 = source + 8u;
                        // They are stored as a two-word run at sp+76 and sp+80, and R2 ends at
                        // sp+84, ready for the third word.
                        ctx.R2 = ctx.R13 + 76u;
                        uint destination = ctx.R2;
                        NTRModern.ARM9.Memory.Write32(destination, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(destination + 4u, ctx.R1);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                        ctx.R2 = destination + 8u;
                        // Third word: [R4 + 124] is read through Loads.Word and stored at sp+84.
                        // The literal for R1 is fetched between the load and the store.
                        ctx.R0 = Loads.Word(ctx.R3);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A760u);
                        ctx.R1 = 0x020FC390u;
                        NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A641u;
                        Recomp.PushActiveCall(0x0203A640u);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A640u)) {
                            return;
                        }
                        block = 0x0203A640u;
                        break;
                    }
                    case 0x0203A640u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 2, true);
                        // Each of the next three tests pairs a FUN_020B2AC4 check with a
                        // FUN_020B2B70 fetch. A non-zero check replaces one of the copied words,
                        // sp+76 here, with the fetched value; a zero check keeps the copy. The
                        // second and third tests do the same for sp+80 and sp+84.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A64Eu, true);
                            block = 0x0203A64Eu;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A764u);
                        ctx.R1 = 0x020FC3A4u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A64Du;
                        Recomp.PushActiveCall(0x0203A64Cu);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A64Cu)) {
                            return;
                        }
                        block = 0x0203A64Cu;
                        break;
                    }
                    case 0x0203A64Cu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 1, true);
                        // Overwrites the first copied word at sp+76.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 76u, ctx.R0);
                        block = 0x0203A64Eu;
                        break;
                    }
                    // Second pair: this check decides whether sp+80 is replaced.
                    case 0x0203A64Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A768u);
                        ctx.R1 = 0x020FC3A8u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A657u;
                        Recomp.PushActiveCall(0x0203A656u);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A656u)) {
                            return;
                        }
                        block = 0x0203A656u;
                        break;
                    }
                    case 0x0203A656u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 2, true);
                        // A zero result leaves sp+80 as copied and goes on to the test for sp+84.
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A664u, true);
                            block = 0x0203A664u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A640u, 3, true) + CPUTiming.FetchCycles(0x0203A660u, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A76Cu);
                        ctx.R1 = 0x020FC398u;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A663u;
                        Recomp.PushActiveCall(0x0203A662u);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A662u)) {
                            return;
                        }
                        block = 0x0203A662u;
                        break;
                    }
                    case 0x0203A662u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 1, true);
                        // Overwrites the second copied word at sp+80.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 80u, ctx.R0);
                        block = 0x0203A664u;
                        break;
                    }
                    // Third pair: this check decides whether sp+84 is replaced.
                    case 0x0203A664u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A770u);
                        ctx.R1 = 0x020FC3ACu;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AC4u, true);
                        ctx.R14 = 0x0203A66Du;
                        Recomp.PushActiveCall(0x0203A66Cu);
                        Funcs.FUN_020B2AC4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A66Cu)) {
                            return;
                        }
                        block = 0x0203A66Cu;
                        break;
                    }
                    case 0x0203A66Cu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 2, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A67Au, true);
                            block = 0x0203A67Au;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A774u);
                        ctx.R1 = 0x020FC39Cu;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B70u, true);
                        ctx.R14 = 0x0203A679u;
                        Recomp.PushActiveCall(0x0203A678u);
                        Funcs.FUN_020B2B70(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A678u)) {
                            return;
                        }
                        block = 0x0203A678u;
                        break;
                    }
                    case 0x0203A678u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 1, true);
                        // Overwrites the third copied word at sp+84.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R0);
                        block = 0x0203A67Au;
                        break;
                    }
                    // With the three words settled, FUN_02032B14 is called with R0 = R4 + 68, R1 =
                    // 1 and R2 = 0. Its other two calls pass 0 in R1.
                    case 0x0203A67Au: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A660u, 3, true) + CPUTiming.FetchCycles(0x0203A680u, 4, true);
                        ctx.R0 = ctx.R4;
                        {
                            uint a = ctx.R0;
                            uint b = 68u;
                            uint res = a + b;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        ctx.R1 = 1u;
                        ctx.R2 = 0u;
                        ctx.N = false;
                        // N and Z are false, the values a flag-setting move of 1 leaves.
                        ctx.Z = false;
                        // R6 = 1 lasts into 0x0203A692, where adding 255 turns it into the offset
                        // 256.
                        ctx.R6 = 1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14u, true);
                        ctx.R14 = 0x0203A689u;
                        Recomp.PushActiveCall(0x0203A688u);
                        Funcs.FUN_02032B14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A688u)) {
                            return;
                        }
                        block = 0x0203A688u;
                        break;
                    }
                    case 0x0203A688u: {
                        // FUN_020BF1B8 gets R0 = R4, the second argument (unchanged on this path),
                        // R1 = sp+76, the three-word stack copy, and R2 = 1.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A680u, 5, true);
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        ctx.R1 = ctx.R13 + 76u;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R2 = 1u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8u, true);
                        ctx.R14 = 0x0203A693u;
                        Recomp.PushActiveCall(0x0203A692u);
                        Funcs.FUN_020BF1B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A692u)) {
                            return;
                        }
                        block = 0x0203A692u;
                        break;
                    }
                    case 0x0203A692u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A680u, 7, true);
                        // R0 = 1 + 255 = 256, the offset of a word in the second argument's area.
                        // R6 rebuilds the same offset below from the 1 set at 0x0203A67A.
                        ctx.R0 = 1u;
                        ctx.R0 = ctx.R0 + 255u;
                        ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                        ctx.R0 = 16u;
                        // Clears bit 4 of the word at R4 + 256 and writes it back. Example: 0x35
                        // becomes 0x25, and a word with bit 4 already clear is written back
                        // unchanged.
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        ctx.R6 = ctx.R6 + 255u;
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R6, ctx.R1);
                        block = 0x0203A6A0u;
                        break;
                    }
                    // Common tail of every branch that began at 0x0203A5A4. [R5+64] is incremented
                    // and written back, then FUN_020B2560 is called on sp+88, the area given to
                    // FUN_020B2A48 at 0x0203A5AE.
                    case 0x0203A6A0u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6A0u, 6, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 64u);
                        {
                            // The increment is a flag-setting add of 1, so a stored 0xFFFFFFFF
                            // wraps to 0 with Z and C set.
                            uint a = ctx.R0;
                            uint b = 1u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 64u, ctx.R0);
                        ctx.R0 = ctx.R13 + 88u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
                        ctx.R14 = 0x0203A6ADu;
                        Recomp.PushActiveCall(0x0203A6ACu);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6ACu)) {
                            return;
                        }
                        block = 0x0203A6ACu;
                        break;
                    }
                    // Done with this path: jump to the epilogue.
                    case 0x0203A6ACu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6A0u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A742u, true);
                        block = 0x0203A742u;
                        break;
                    }
                    // Reached when the third argument is neither 0 nor 4, or when [R5+64] is not
                    // below FUN_020B27EC's result. R4 = sp+64 is passed to FUN_020B2548 and stays
                    // in R4 until the epilogue.
                    case 0x0203A6AEu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6A0u, 4, true);
                        ctx.R4 = ctx.R13 + 64u;
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2548u, true);
                        ctx.R14 = 0x0203A6B7u;
                        Recomp.PushActiveCall(0x0203A6B6u);
                        Funcs.FUN_020B2548(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6B6u)) {
                            return;
                        }
                        block = 0x0203A6B6u;
                        break;
                    }
                    case 0x0203A6B6u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6A0u, 4, true);
                        // R0 = R5 + 40. FUN_020B27D8's result decides at 0x0203A6BE which of two
                        // ways fills a temporary.
                        ctx.R0 = ctx.R5;
                        {
                            uint a = ctx.R0;
                            uint b = 40u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8u, true);
                        ctx.R14 = 0x0203A6BFu;
                        Recomp.PushActiveCall(0x0203A6BEu);
                        Funcs.FUN_020B27D8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6BEu)) {
                            return;
                        }
                        block = 0x0203A6BEu;
                        break;
                    }
                    // Non-zero: FUN_020B2E8C on sp+52, then FUN_020B266C with (sp+64, sp+52), then
                    // FUN_020B2560 on sp+52. Zero: FUN_020B2614 with (sp+40, R5+40), then
                    // FUN_020B266C with (sp+64, sp+40), then FUN_020B2560 on sp+40. Both branches
                    // meet at 0x0203A6F4.
                    case 0x0203A6BEu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6A0u, 1, true) + CPUTiming.FetchCycles(0x0203A6C0u, 1, true);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6DAu, true);
                            block = 0x0203A6DAu;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6C0u, 4, true);
                        // R7 keeps sp+52 across the call so it can be passed again to the next two
                        // calls.
                        ctx.R7 = ctx.R13 + 52u;
                        {
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8Cu, true);
                        ctx.R14 = 0x0203A6CBu;
                        Recomp.PushActiveCall(0x0203A6CAu);
                        Funcs.FUN_020B2E8C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6CAu)) {
                            return;
                        }
                        block = 0x0203A6CAu;
                        break;
                    }
                    // R0 = sp+64, still in R4 from 0x0203A6AE, and R1 = sp+52 from R7.
                    case 0x0203A6CAu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6C0u, 4, true);
                        ctx.R0 = ctx.R4;
                        {
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R1 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B266Cu, true);
                        ctx.R14 = 0x0203A6D3u;
                        Recomp.PushActiveCall(0x0203A6D2u);
                        Funcs.FUN_020B266C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6D2u)) {
                            return;
                        }
                        block = 0x0203A6D2u;
                        break;
                    }
                    // R7 still holds sp+52, so this call gets the same temporary that FUN_020B2E8C
                    // was given.
                    case 0x0203A6D2u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6C0u, 3, true);
                        {
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
                        ctx.R14 = 0x0203A6D9u;
                        Recomp.PushActiveCall(0x0203A6D8u);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6D8u)) {
                            return;
                        }
                        block = 0x0203A6D8u;
                        break;
                    }
                    case 0x0203A6D8u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6C0u, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203A6F4u, true);
                        block = 0x0203A6F4u;
                        break;
                    }
                    // The fetch charge spans the 0x0203A6C0 and 0x0203A6E0 windows, three
                    // instructions in each.
                    case 0x0203A6DAu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6C0u, 3, true) + CPUTiming.FetchCycles(0x0203A6E0u, 3, true);
                        // This branch uses sp+40 in R7. R1 = R5 + 40 is formed by the flag-setting
                        // add below.
                        ctx.R7 = ctx.R13 + 40u;
                        ctx.R1 = ctx.R5;
                        ctx.R0 = ctx.R7;
                        {
                            uint a = ctx.R1;
                            uint b = 40u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R1 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2614u, true);
                        ctx.R14 = 0x0203A6E7u;
                        Recomp.PushActiveCall(0x0203A6E6u);
                        Funcs.FUN_020B2614(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6E6u)) {
                            return;
                        }
                        block = 0x0203A6E6u;
                        break;
                    }
                    // R0 = sp+64 and R1 = sp+40, mirroring the call at 0x0203A6CA.
                    case 0x0203A6E6u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6E0u, 4, true);
                        ctx.R0 = ctx.R4;
                        {
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R1 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B266Cu, true);
                        ctx.R14 = 0x0203A6EFu;
                        Recomp.PushActiveCall(0x0203A6EEu);
                        Funcs.FUN_020B266C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6EEu)) {
                            return;
                        }
                        block = 0x0203A6EEu;
                        break;
                    }
                    case 0x0203A6EEu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6E0u, 3, true);
                        {
                            uint a = ctx.R7;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
                        ctx.R14 = 0x0203A6F5u;
                        Recomp.PushActiveCall(0x0203A6F4u);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A6F4u)) {
                            return;
                        }
                        block = 0x0203A6F4u;
                        break;
                    }
                    // Both branches meet here with sp+64 in R4. Two FUN_020B28D8 calls follow on
                    // sp+64: the first gets a literal in R1 and the current [R5+64] in R2, the
                    // second another literal and R6 in R2. On this path R6 still holds the third
                    // argument.
                    case 0x0203A6F4u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A6E0u, 6, true);
                        ctx.R4 = ctx.R13 + 64u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A778u);
                        ctx.R1 = 0x020FC3C4u;
                        ctx.R2 = Loads.Word(ctx.R5 + 64u);
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8u, true);
                        ctx.R14 = 0x0203A701u;
                        Recomp.PushActiveCall(0x0203A700u);
                        Funcs.FUN_020B28D8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A700u)) {
                            return;
                        }
                        block = 0x0203A700u;
                        break;
                    }
                    // Second FUN_020B28D8 call: R0 = sp+64 again and R1 = the literal from
                    // 0x0203A77C.
                    case 0x0203A700u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A700u, 5, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A77Cu);
                        ctx.R1 = 0x020FC3C0u;
                        ctx.R0 = ctx.R4;
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R2 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8u, true);
                        ctx.R14 = 0x0203A70Bu;
                        Recomp.PushActiveCall(0x0203A70Au);
                        Funcs.FUN_020B28D8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A70Au)) {
                            return;
                        }
                        block = 0x0203A70Au;
                        break;
                    }
                    // Sets up FUN_02038B3C with R0 = sp+12, R1 = the word read from 0x021A77F0, R2
                    // = R5 + 16 and R3 = R5 + 52. R2 is copied from R5 before R5 is advanced by
                    // 52, so both offsets are from the same base.
                    case 0x0203A70Au: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A700u, 10, true);
                        ctx.R2 = ctx.R5;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203A780u);
                        ctx.R1 = 0x021A77F0u;
                        ctx.R6 = ctx.R13 + 12u;
                        ctx.R5 = ctx.R5 + 52u;
                        // R1 first receives the address 0x021A77F0 from the literal at 0x0203A780,
                        // then the word stored at that address replaces it.
                        ctx.R1 = Loads.Word(ctx.R1);
                        ctx.R0 = ctx.R6;
                        ctx.R2 = ctx.R2 + 16u;
                        {
                            uint a = ctx.R5;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R3 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3Cu, true);
                        ctx.R14 = 0x0203A71Fu;
                        Recomp.PushActiveCall(0x0203A71Eu);
                        Funcs.FUN_02038B3C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A71Eu)) {
                            return;
                        }
                        block = 0x0203A71Eu;
                        break;
                    }
                    // R5 now holds sp itself, because its base-pointer role ended with the
                    // previous call. FUN_020395E4 gets R0 = sp and R1 = sp+64.
                    case 0x0203A71Eu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A700u, 1, true) + CPUTiming.FetchCycles(0x0203A720u, 4, true);
                        ctx.R5 = ctx.R13;
                        ctx.R0 = ctx.R5;
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R1 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020395E4u, true);
                        ctx.R14 = 0x0203A729u;
                        Recomp.PushActiveCall(0x0203A728u);
                        Funcs.FUN_020395E4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A728u)) {
                            return;
                        }
                        block = 0x0203A728u;
                        break;
                    }
                    // FUN_0203961C gets R0 = sp+12, the area given to FUN_02038B3C, and R1 = sp,
                    // the area given to FUN_020395E4.
                    case 0x0203A728u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A720u, 4, true);
                        ctx.R0 = ctx.R6;
                        {
                            uint a = ctx.R5;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R1 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203961Cu, true);
                        ctx.R14 = 0x0203A731u;
                        Recomp.PushActiveCall(0x0203A730u);
                        Funcs.FUN_0203961C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A730u)) {
                            return;
                        }
                        block = 0x0203A730u;
                        break;
                    }
                    // Closing calls, in order: FUN_020B2560 on sp, FUN_02038B5C on sp+12, then
                    // FUN_020B2560 on sp+64.
                    case 0x0203A730u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A720u, 3, true);
                        {
                            uint a = ctx.R5;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
                        ctx.R14 = 0x0203A737u;
                        Recomp.PushActiveCall(0x0203A736u);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A736u)) {
                            return;
                        }
                        block = 0x0203A736u;
                        break;
                    }
                    // R6 still holds sp+12 from 0x0203A70A.
                    case 0x0203A736u: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A720u, 3, true);
                        {
                            uint a = ctx.R6;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5Cu, true);
                        ctx.R14 = 0x0203A73Du;
                        Recomp.PushActiveCall(0x0203A73Cu);
                        Funcs.FUN_02038B5C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A73Cu)) {
                            return;
                        }
                        block = 0x0203A73Cu;
                        break;
                    }
                    // Last of the FUN_020B2560 calls. Each area this routine passes to
                    // FUN_020B2560 (sp+88, sp+52, sp+40, sp and sp+64) was earlier passed as R0 to
                    // another call: FUN_020B2A48, FUN_020B2E8C, FUN_020B2614, FUN_020395E4 and
                    // FUN_020B2548, in that order.
                    case 0x0203A73Cu: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A720u, 2, true) + CPUTiming.FetchCycles(0x0203A740u, 1, true);
                        {
                            uint a = ctx.R4;
                            uint b = 0u;
                            uint res = a + b;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0u;
                            ctx.C = res < a;
                            ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                            ctx.R0 = res;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
                        ctx.R14 = 0x0203A743u;
                        Recomp.PushActiveCall(0x0203A742u);
                        Funcs.FUN_020B2560(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203A742u)) {
                            return;
                        }
                        block = 0x0203A742u;
                        break;
                    }
                    // Epilogue, reached from every path. The 100 bytes of locals are released
                    // first, so frame addresses the five words pushed at entry.
                    case 0x0203A742u: {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203A740u, 2, true);
                        ctx.R13 = ctx.R13 + 100u;
                        // LDMIA sp!, {r4-r7, r14}
                        uint frame = ctx.R13;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(frame);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 4u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 8u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(frame + 12u);
                        // The saved R14 is not restored into ctx.R14. It becomes newPc, the return
                        // target, and ctx.R14 keeps whatever the last call set.
                        uint newPc = NTRModern.ARM9.Memory.Read32(frame + 16u);
                        // As on entry, the five consecutive loads earn a sequential saving.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = frame + 20u;
                        // Bit 0 of newPc selects Thumb or ARM timing for the branch, and clearing
                        // it gives the target address.
                        Scheduler.Cycles += CPUTiming.JumpCycles(newPc, (newPc & 1u) != 0u);
                        uint target = newPc & ~1u;
                        // A target equal to savedFlags is the normal return to the caller. The
                        // jump handling below is skipped, and the method returns after updating
                        // CPSR.
                        if (target != savedFlags) {
                            // A popped target that is one of these block starts continues the loop
                            // there instead of leaving the method. The set is exactly the blocks
                            // the routine's branches jump to; addresses just after calls are not
                            // in it.
                            if (target is 0x0203A59Au or 0x0203A5A4u or 0x0203A5E4u or 0x0203A610u
                                or 0x0203A62Au or 0x0203A64Eu or 0x0203A664u or 0x0203A67Au
                                or 0x0203A6A0u or 0x0203A6AEu or 0x0203A6DAu or 0x0203A6F4u
                                or 0x0203A742u) {
                                block = target;
                                break;
                            }
                            // Other targets from 0x0203A582 up to 0x0203A783 throw JumpError with
                            // 0x0203A744 and the popped value. The unsigned wrap keeps this to one
                            // compare: 0x0203A590 gives 0xE and throws, while 0x0203A580 gives
                            // 0xFFFFFFFE and goes on to the indirect jump.
                            if (target - 0x0203A582u < 0x202u) {
                                throw Recomp.JumpError("FUN_0203A580", 0x0203A744u, newPc);
                            }
                            // For targets outside the routine, R14 is read before IndirectJump
                            // runs, and that value goes to TailJump together with savedFlags.
                            // Control then falls through to the CPSR update and return below.
                            uint tmp = ctx.R14;
                            Recomp.IndirectJump(ctx, newPc);
                            Recomp.TailJump(ctx, tmp, savedFlags);
                        }
                        // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the popped word, and
                        // the rest of the low byte is kept. For example, CPSR 0x1F with an odd
                        // popped word becomes 0x3F. This also runs after a tail jump comes back.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (newPc & 1u) << 5, 0xFF);
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
