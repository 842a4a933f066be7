/*
 * Runs a Thumb guest routine on a shared ARM9 register context. It takes two arguments in R0 and
 * R1 and calls a lookup helper. When that helper returns nonzero, it fills a 36-byte stack frame
 * through further helpers and ends by storing a result word to a fixed guest address. Each block
 * charges Scheduler.Cycles, and at block entries it services events once NextEvent is reached.
 * Each call site is bracketed by PushActiveCall and PopActiveCall, so an unwinding runtime can
 * resume at the label after the call. The second routine only returns to its caller, and both take
 * the Thumb state on return from bit 0 of the return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry PC: 0x0207E534
        public static void FUN_0207E534(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207E534u);
            var r14 = ctx.R14 & ~1u; // return address
            // When the runtime has a pending resume, the resume addresses are offered in turn and
            // the first one taken jumps to its label, bypassing the prologue below; if none
            // matches, execution falls through to a normal entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E540u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E54Cu)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E576u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E582u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E586u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E590u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E594u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E596u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5A4u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5B2u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5CEu)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5D2u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5D6u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5D8u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E5EAu)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E602u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E608u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E618u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E61Cu)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0207E620u)) goto L19;
            }
            // Charges fetch cycles for the entry block, then services scheduler events once the
            // cycle count reaches NextEvent, before any guest register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E520u, 6, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207E534u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207E534u);
            // Prologue: R4 to R7 and the link register are stored as five words below SP, lowest
            // register at the lowest address; SP then drops by those 20 bytes and a further 36
            // bytes of locals, and the epilogue undoes both steps in reverse order.
            var sp_2 = ctx.R13;
            var addr_17 = sp_2 - 20;
            Memory.Write32(addr_17, ctx.R4);
            Memory.Write32(addr_17 + 4, ctx.R5);
            Memory.Write32(addr_17 + 8, ctx.R6);
            Memory.Write32(addr_17 + 12, ctx.R7);
            Memory.Write32(addr_17 + 16, ctx.R14);
            // A sequential-access saving for the five stores is subtracted from the cycle count
            // after the stores are made.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_17, 5, true);
            ctx.R13 = sp_2 - 20;
            ctx.R13 = ctx.R13 - 36;
            // The first argument is kept in R5 for the later index checks and the second in R7;
            // adding zero reproduces a flag-setting move, so N and Z follow the value while C and
            // V come out cleared.
            ctx.R5 = ctx.R0;
            var think_3 = ctx.R1;
            var add_4 = think_3 + 0u;
            ctx.N = (int)add_4 < 0;
            ctx.Z = add_4 == 0;
            ctx.C = add_4 < think_3;
            ctx.V = (int)((think_3 ^ add_4) & (0u ^ add_4)) < 0;
            ctx.R7 = add_4;
            // FUN_0207E4C8 is called with R0 and R1 unchanged; R14 gets the odd return address so
            // the callee returns in Thumb state, and the call is registered as active while it
            // runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E4C8u, thumb: true);
            ctx.R14 = 0x0207E541u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E540u);
            Funcs.FUN_0207E4C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind and this frame cannot resume at the return address,
            // the function returns at once without running its epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E540u)) { return; }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E540u, 2, thumb: true);
            // The helper's result is saved in R6; a zero result skips all remaining work and goes
            // straight to the epilogue, so R0 comes back as zero.
            var think_11 = ctx.R0;
            var add_13 = think_11 + 0u;
            ctx.N = (int)add_13 < 0;
            ctx.Z = add_13 == 0;
            ctx.C = add_13 < think_11;
            ctx.V = (int)((think_11 ^ add_13) & (0u ^ add_13)) < 0;
            ctx.R6 = add_13;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E620u, thumb: true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E540u, 4, thumb: true);
            // FUN_0203C8C0 receives a pointer to the local area at SP+20 in R0 and the nonzero
            // result from R6 in R1.
            ctx.R0 = ctx.R13 + 20;
            var think_14 = ctx.R6;
            var add_16 = think_14 + 0u;
            ctx.N = (int)add_16 < 0;
            ctx.Z = add_16 == 0;
            ctx.C = add_16 < think_14;
            ctx.V = (int)((think_14 ^ add_16) & (0u ^ add_16)) < 0;
            ctx.R1 = add_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, thumb: true);
            ctx.R14 = 0x0207E54Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E54Cu);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E54Cu)) { return; }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E540u, 5, thumb: true);
            // The byte at SP+22, two bytes into the area filled above, is biased by 7 and checked
            // unsigned against 19, so only bytes 7 to 26 reach the jump table; 3 wraps to a huge
            // value and 27 gives 20, and both go to L6.
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0 + 22);
            ctx.R0 = ctx.R0 - 7;
            var think_24 = ctx.R0;
            var cmp_25 = think_24 - 19u;
            ctx.Z = cmp_25 == 0u;
            ctx.C = think_24 >= 19u;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E594u, thumb: true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E540u, 5, thumb: true) + CPUTiming.FetchCycles(0x0207E560u, 1, thumb: true);
            // The table byte at 0x0207E562 plus the index, sign-extended from 16 bits, is added to
            // 0x0207E564 to form the target; only L2, L4 and L6 are accepted, and any other target
            // throws a SwitchError.
            ctx.R0 = ctx.R0 + 0x0207E55Cu;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            var add_pc_30 = 0x0207E564u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(add_pc_30, thumb: true);
            switch (add_pc_30 & ~1u) {
                case 0x0207E576u: goto L2;
                case 0x0207E586u: goto L4;
                case 0x0207E594u: goto L6;
                default: throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207E534", 0x0207E560u, add_pc_30);
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E560u, 5, thumb: true) + CPUTiming.FetchCycles(0x0207E580u, 1, thumb: true);
            // L2: R4 and R0 both point at SP+6 and R1 at the area at SP+20; after FUN_02075E4C
            // returns, R4 is replaced by the byte at SP+6.
            ctx.R4 = ctx.R13 + 4;
            ctx.R4 = ctx.R4 + 2;
            var think_39 = ctx.R4;
            var add_41 = think_39 + 0u;
            ctx.N = (int)add_41 < 0;
            ctx.Z = add_41 == 0;
            ctx.C = add_41 < think_39;
            ctx.V = (int)((think_39 ^ add_41) & (0u ^ add_41)) < 0;
            ctx.R0 = add_41;
            ctx.R1 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075E4Cu, thumb: true);
            ctx.R14 = 0x0207E583u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E582u);
            Funcs.FUN_02075E4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E582u)) { return; }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 2, thumb: true);
            ctx.R4 = Memory.Read8(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E596u, thumb: true);
            goto L7;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 5, thumb: true);
            // L4 has the same shape as L2 but passes SP itself as the output pointer; afterwards
            // R4 takes the byte at SP+2.
            ctx.R4 = ctx.R13;
            var think_50 = ctx.R4;
            var add_52 = think_50 + 0u;
            ctx.N = (int)add_52 < 0;
            ctx.Z = add_52 == 0;
            ctx.C = add_52 < think_50;
            ctx.V = (int)((think_50 ^ add_52) & (0u ^ add_52)) < 0;
            ctx.R0 = add_52;
            ctx.R1 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207604Cu, thumb: true);
            ctx.R14 = 0x0207E591u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E590u);
            Funcs.FUN_0207604C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E590u)) { return; }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 2, thumb: true);
            ctx.R4 = Memory.Read8(ctx.R4 + 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E596u, thumb: true);
            goto L7;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 1, thumb: true);
            // Out-of-range byte: R4 becomes 0, which the checks below treat like 100 by skipping
            // the FUN_02087174 comparison.
            ctx.R4 = 0u;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 2, thumb: true);
            // R4 equal to 100 or to 0 goes directly to L9 without calling FUN_02087174.
            var think_61 = ctx.R4;
            var think_64 = think_61 - 100;
            ctx.Z = think_64 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5B2u, thumb: true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 2, thumb: true);
            var think_69 = ctx.R4;
            var think_72 = think_69 - 0;
            ctx.Z = think_72 == 0u;
            ctx.C = think_69 >= 0;
            ctx.V = (int)((think_69 ^ 0u) & (think_69 ^ think_72)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5B2u, thumb: true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E580u, 1, thumb: true) + CPUTiming.FetchCycles(0x0207E5A0u, 2, thumb: true);
            // Otherwise FUN_02087174 is called with 100 in R0, and its result is compared as a
            // signed value with R4.
            var ldr_78 = 0x00000064u;
            ctx.N = (int)ldr_78 < 0;
            ctx.Z = ldr_78 == 0;
            ctx.R0 = ldr_78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174u, thumb: true);
            ctx.R14 = 0x0207E5A5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E5A4u);
            Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E5A4u)) { return; }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5A0u, 2, thumb: true);
            // N equal to V after the subtraction means R0 >= R4 as signed values, which keeps R4;
            // for R4 = 30, a result of 45 keeps it and a result of 12 falls through.
            var lsl_85 = ctx.R0;
            var think_81 = ctx.R4;
            var think_84 = lsl_85 - think_81;
            ctx.N = (int)think_84 < 0;
            ctx.C = lsl_85 >= think_81;
            ctx.V = (int)((lsl_85 ^ think_81) & (lsl_85 ^ think_84)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5B2u, thumb: true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5A0u, 5, thumb: true);
            // A result below R4 forces R4 to 100 and calls FUN_0205CEA8 with R0 = 0 and R1 = 150
            // before joining L9.
            ctx.R0 = 0u;
            ctx.R1 = 150u;
            var ldr_t_93 = 0x00000064u;
            ctx.N = (int)ldr_t_93 < 0;
            ctx.Z = ldr_t_93 == 0;
            ctx.R4 = ldr_t_93;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, thumb: true);
            ctx.R14 = 0x0207E5B3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E5B2u);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E5B2u)) { return; }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5A0u, 2, thumb: true);
            // From here R4 decides only which flag is passed on: 100 selects the L10 and L13
            // variants, which pass 1, and any other value selects L15 and L16, which pass 0.
            var think_98 = ctx.R4;
            var think_101 = think_98 - 100;
            ctx.Z = think_101 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5EAu, thumb: true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5A0u, 4, thumb: true);
            // R5 - 20 is checked unsigned against 3, so only R5 = 20 to 23 use the table; R5 = 24
            // gives 4 and R5 = 5 wraps to 0xFFFFFFF1, and both go to L13.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 20;
            var think_105 = ctx.R0;
            var cmp_108 = think_105 - 3u;
            ctx.Z = cmp_108 == 0u;
            ctx.C = think_105 >= 3u;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5D8u, thumb: true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5A0u, 1, thumb: true) + CPUTiming.FetchCycles(0x0207E5C0u, 5, thumb: true);
            // The table byte at 0x0207E5CA plus the index must lead to L10, and any other target
            // throws a SwitchError, so R5 from 20 to 23 always reaches the FUN_02075C94 call here.
            ctx.R0 = ctx.R0 + 0x0207E5C4u;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            var add_pc_116 = 0x0207E5CCu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(add_pc_116, thumb: true);
            if ((add_pc_116 & ~1u) != 0x0207E5CEu) throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207E534", 0x0207E5C8u, add_pc_116);
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5C0u, 2, thumb: true);
            // L10: FUN_02075C94 will be called with the first helper's result from R6 in R0 and 1
            // in R1.
            var think_123 = ctx.R6;
            var add_125 = think_123 + 0u;
            ctx.C = add_125 < think_123;
            ctx.V = (int)((think_123 ^ add_125) & (0u ^ add_125)) < 0;
            ctx.R0 = add_125;
            var ldr_128 = 0x00000001u;
            ctx.N = (int)ldr_128 < 0;
            ctx.Z = ldr_128 == 0;
            ctx.R1 = ldr_128;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5C0u, 2, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207E5D2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207E5D2u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075C94u, thumb: true);
            ctx.R14 = 0x0207E5D7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E5D6u);
            Funcs.FUN_02075C94(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E5D6u)) { return; }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5C0u, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E61Cu, thumb: true);
            goto L18;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5C0u, 4, thumb: true) + CPUTiming.FetchCycles(0x0207E5E0u, 5, thumb: true);
            // L13: R0 = R5 * 598 + 35265420, with the product wrapping modulo 2^32, is stored as a
            // word at SP+16; FUN_02076340 then gets a pointer to that word, R7 in R1 and 1 in R2.
            // For R5 = 24 the word is 14352 + 35265420 = 35279772.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E624u);
            var mov_131 = 598u;
            ctx.R0 = mov_131;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E628u);
            var mov_132 = 35265420u;
            ctx.R1 = mov_132;
            var mul_133 = ctx.R5 * ctx.R0;
            ctx.R0 = mul_133;
            var add_134 = mov_132 + mul_133;
            ctx.R0 = add_134;
            var add_136 = ctx.R13 + 16;
            Memory.Write32(add_136, add_134);
            ctx.R0 = ctx.R13 + 16;
            var think_138 = ctx.R7;
            var add_140 = think_138 + 0u;
            ctx.C = add_140 < think_138;
            ctx.V = (int)((think_138 ^ add_140) & (0u ^ add_140)) < 0;
            ctx.R1 = add_140;
            var ldr_t_143 = 0x00000001u;
            ctx.N = (int)ldr_t_143 < 0;
            ctx.Z = ldr_t_143 == 0;
            ctx.R2 = ldr_t_143;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E618u, thumb: true);
            goto L17;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5E0u, 4, thumb: true);
            // L14 repeats the R5 index check for R4 values other than 100: R5 = 20 to 23 go
            // through the table to L15, and all others go to L16.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 20;
            var think_147 = ctx.R0;
            var cmp_150 = think_147 - 3u;
            ctx.Z = cmp_150 == 0u;
            ctx.C = think_147 >= 3u;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E608u, thumb: true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E5E0u, 6, thumb: true);
            // The table byte at 0x0207E5FE plus the index must give L15; any other target throws a
            // SwitchError.
            ctx.R0 = ctx.R0 + 0x0207E5F8u;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            var add_pc_156 = 0x0207E600u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(add_pc_156, thumb: true);
            if ((add_pc_156 & ~1u) != 0x0207E602u) throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207E534", 0x0207E5FCu, add_pc_156);
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E600u, 3, thumb: true);
            // L15 loads R0 = R6 and R1 = 0, then reuses the FUN_02075C94 call at L11.
            var think_163 = ctx.R6;
            var add_165 = think_163 + 0u;
            ctx.C = add_165 < think_163;
            ctx.V = (int)((think_163 ^ add_165) & (0u ^ add_165)) < 0;
            ctx.R0 = add_165;
            var mov_168 = 0u;
            ctx.N = (int)mov_168 < 0;
            ctx.Z = mov_168 == 0;
            ctx.R1 = mov_168;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E5D2u, thumb: true);
            goto L11;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E600u, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E624u);
            var mov_170 = 598u;
            ctx.R0 = mov_170;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E628u);
            var mov_171 = 35265420u;
            ctx.R1 = mov_171;
            var mul_172 = ctx.R5 * ctx.R0;
            ctx.R0 = mul_172;
            var add_173 = mov_171 + mul_172;
            ctx.R0 = add_173;
            var add_175 = ctx.R13 + 12;
            Memory.Write32(add_175, add_173);
            ctx.R0 = ctx.R13 + 12;
            var think_177 = ctx.R7;
            var add_179 = think_177 + 0u;
            ctx.C = add_179 < think_177;
            ctx.V = (int)((think_177 ^ add_179) & (0u ^ add_179)) < 0;
            ctx.R1 = add_179;
            var mov_182 = 0u;
            ctx.N = (int)mov_182 < 0;
            ctx.Z = mov_182 == 0;
            ctx.R2 = mov_182;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E600u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076340u, thumb: true);
            ctx.R14 = 0x0207E61Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0207E61Cu);
            Funcs.FUN_02076340(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207E61Cu)) { return; }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E600u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E62Cu);
            var mov_184 = 35276784u;
            ctx.R1 = mov_184;
            var add_187 = mov_184 + 56u;
            Memory.Write32(add_187, ctx.R0);
            L19:
            var addr_188 = ctx.R13;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207E620u, 2, thumb: true);
            ctx.R13 = addr_188 + 36;
            var sp_189 = ctx.R13;
            var addr_190 = sp_189;
            ctx.R4 = Memory.Read32(addr_190);
            ctx.R5 = Memory.Read32(addr_190 + 4);
            ctx.R6 = Memory.Read32(addr_190 + 8);
            ctx.R7 = Memory.Read32(addr_190 + 12);
            var fixup_191 = Memory.Read32(addr_190 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_190, 5, false);
            ctx.R13 = sp_189 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(fixup_191, (fixup_191 & 1u) != 0);
            // A popped target that differs from the entry return address is dispatched: a known
            // label continues there, any other address from 0x0207E536 up to 0x0207E62F throws a
            // JumpError, and an address outside that range runs through IndirectJump and then
            // TailJump.
            if ((fixup_191 & ~1u) != r14)
            {
                switch (fixup_191 & ~1u) {
                    case 0x0207E576u: goto L2;
                    case 0x0207E586u: goto L4;
                    case 0x0207E594u: goto L6;
                    case 0x0207E596u: goto L7;
                    case 0x0207E5B2u: goto L9;
                    case 0x0207E5CEu: goto L10;
                    case 0x0207E5D2u: goto L11;
                    case 0x0207E5D8u: goto L13;
                    case 0x0207E5EAu: goto L14;
                    case 0x0207E602u: goto L15;
                    case 0x0207E608u: goto L16;
                    case 0x0207E618u: goto L17;
                    case 0x0207E61Cu: goto L18;
                    case 0x0207E620u: goto L19;
                }
                if (((uint)(fixup_191 & ~1u) - 0x0207E536u) < 250u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207E534", 0x0207E622u, fixup_191);
                var call_return_191 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, fixup_191);
                LibRecomp.ARM9.Recomp.TailJump(ctx, call_return_191, r14);
            }
            // CPSR bit 5 (0x20) is the Thumb flag. It is rebuilt from bit 0 of the return address,
            // so an odd return address resumes in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (fixup_191 & 1u) << 5, 0xFF);
        }

        // Entry PC: 0x0207E630
        public static void FUN_0207E630(RecompContext ctx)
        {
            // Returns to the caller at R14 without changing any register or memory, after charging
            // one fetch and servicing due events; the Thumb state comes from bit 0 of R14.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207E630u);
            var r14 = ctx.R14 & ~1u; // return address
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E620u, 1, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207E630u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207E630u);
            var return_208 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_208, (return_208 & 1u) != 0);
            // A return address that no longer matches the entry value is handled by IndirectJump
            // followed by TailJump instead of a plain return.
            if ((return_208 & ~1u) != r14)
            {
                var call_return_208 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, return_208);
                LibRecomp.ARM9.Recomp.TailJump(ctx, call_return_208, r14);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
