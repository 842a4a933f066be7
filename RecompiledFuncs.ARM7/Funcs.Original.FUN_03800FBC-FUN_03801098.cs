/*
 * Looks up entries in a table of 32-bit words that starts 60 bytes into a block passed in R0. The
 * ARM7 Thumb routines run against a shared RecompContext register file, the global Scheduler cycle
 * counter and Memory. FUN_03800FBC takes an index in R1, a signed value in R2 and an output
 * pointer in R3, stores the entry's low byte as a kind and, by that kind, copies a 10- or 12-byte
 * record found at the entry's upper 24 bits into the output, returning 1 in R0 on a copy and 0
 * otherwise. FUN_03801098 returns the entry itself, either unchanged or rebased on the block. Both
 * call FUN_037FF448 before the lookup and FUN_037FF44C after it, except on a negative index in
 * FUN_03800FBC. Both leave through an epilogue that pops the saved registers and the return
 * address, and their pending-resume checks let an unwound call re-enter at the call site it left.
 */
using static LibRecomp.ARM7.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Loads = LibRecomp.ARM7.Loads;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is the block, R1 the index, R2 the value matched against ranges or thresholds, R3
            /// the output pointer. R0 returns 0 when the index is negative, is not below the count
            /// at block+56, the kind exceeds 17, or no range or threshold matches.
            /// </summary>
            public static void FUN_03800FBC(RecompContext ctx)
            {
                // The caller's return address with the Thumb bit cleared; it is passed to TailJump
                // on the return-0 exit.
                NoteEntry(58724284u); uint ___entryLR = ctx.R14 & 0xFFFFFFFEu;
                // While an unwound call is being resumed, each TakePendingResume tests one saved
                // call-site or block address and jumps to the label after it, skipping the
                // prologue and the argument moves.
                if (HasPendingResume)
                {
                    if (TakePendingResume(58724300u)) goto L_20;
                    if (TakePendingResume(58724304u)) goto L_21;
                    if (TakePendingResume(58724310u)) goto L_22;
                    if (TakePendingResume(58724314u)) goto L_23;
                    if (TakePendingResume(58724318u)) goto L_24;
                    if (TakePendingResume(58724384u)) goto L_25;
                    if (TakePendingResume(58724390u)) goto L_26;
                    if (TakePendingResume(58724404u)) goto L_27;
                    if (TakePendingResume(58724418u)) goto L_28;
                    if (TakePendingResume(58724420u)) goto L_29;
                    if (TakePendingResume(58724432u)) goto L_30;
                    if (TakePendingResume(58724446u)) goto L_31;
                    if (TakePendingResume(58724452u)) goto L_32;
                    if (TakePendingResume(58724460u)) goto L_33;
                    if (TakePendingResume(58724476u)) goto L_34;
                    if (TakePendingResume(58724490u)) goto L_35;
                    if (TakePendingResume(58724492u)) goto L_36;
                    if (TakePendingResume(58724496u)) goto L_37;
                }
            // Each block charges its cycles first; NoteBlock records the block address, and
            // HandleEvents runs once the counter reaches the next scheduled event, before the
            // block touches registers or memory.
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 58724284u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724284u);
            // Pushes R3–R7 and LR as six words below SP, lowest address first; FUN_03801092 pops
            // them in the same order and takes the LR slot at offset 20 as the return address.
            uint sp_c2_415 = ctx.R13;
            uint addr_d0 = sp_c2_415 - 24u;
            Memory.Write32(addr_d0, ctx.R3);
            Memory.Write32(addr_d0 + 4, ctx.R4);
            Memory.Write32(addr_d0 + 8, ctx.R5);
            Memory.Write32(addr_d0 + 12, ctx.R6);
            Memory.Write32(addr_d0 + 16, ctx.R7);
            Memory.Write32(addr_d0 + 20, ctx.R14);
            // The value from SequentialSaving for this six-word store burst is taken off the
            // cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_d0, 6);
            ctx.R13 = sp_c2_415 - 24u;
            // Arguments move into R4–R7 so they survive the calls below under the ARM convention
            // that R0–R3 are not preserved: R5 block, R7 index, R6 value, R4 output.
            ctx.R7 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            ctx.R4 = ctx.R3;
            // Signed test of the index against 0: a negative index (N != V) jumps straight to the
            // return-0 tail without calling FUN_037FF448 or FUN_037FF44C.
            uint rn_f5_938 = ctx.R7;
            uint rm_f6_938 = 0u;
            uint alu_f7 = rn_f5_938 - rm_f6_938;
        ctx.N = (int)alu_f7 < 0;
        ctx.Z = alu_f7 == 0u;
        ctx.C = rn_f5_938 >= rm_f6_938;
        ctx.V = (int)((rn_f5_938 ^ rm_f6_938) & (rn_f5_938 ^ alu_f7)) < 0;
            if (ctx.N == ctx.V)
            {
            Scheduler.Cycles += 4;
            }
            else
            {
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
                goto L_23;
            }
        L_20:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // R14 is the call site plus 1, a Thumb return address; the even address given to
            // PushActiveCall is also the resume key tested at entry.
            ctx.R14 = 58724305u;
            PushActiveCall(58724304u);
            Funcs.FUN_037FF448(ctx);
            PopActiveCall();
            // If the callee left an unwind in progress that cannot resume at this call site, the
            // function returns at once without running the rest of its body.
            if (IsUnwinding && !TryResumeAt(58724304u)) return;
        L_21:
            Scheduler.Cycles += 8;
            // The word at block+56 bounds the index with an unsigned test: with a bound of 4,
            // index 3 clears C and goes to the lookup, while index 4 falls into L_22 and returns
            // 0.
            ctx.R0 = Loads.Word(ctx.R5 + 56u);
            uint rn_61_940 = ctx.R7;
            uint rm_61_940 = ctx.R0;
            uint alu_62 = rn_61_940 - rm_61_940;
        ctx.N = (int)alu_62 < 0;
        ctx.Z = alu_62 == 0u;
        ctx.C = rn_61_940 >= rm_61_940;
        ctx.V = (int)((rn_61_940 ^ rm_61_940) & (rn_61_940 ^ alu_62)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto L_24;
            }
        // Failure path, also reached from L_28, L_35 and the exhausted threshold scan:
        // FUN_037FF44C runs, then L_23 returns 0.
        L_22:
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 58724310u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724310u);
            Scheduler.Cycles += 4;
            ctx.R14 = 58724315u;
            PushActiveCall(58724314u);
            Funcs.FUN_037FF44C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58724314u)) return;
        // Return-0 tail, also entered directly for a negative index. R14 is captured before the
        // epilogue and passed with the entry LR to TailJump.
        L_23:
            Scheduler.Cycles += 4;
            // Moving 0 also sets N and Z, as the flag-setting Thumb move does.
            uint arg_62 = 0u;
            ctx.N = (int)arg_62 < 0;
            ctx.Z = arg_62 == 0u;
            ctx.R0 = arg_62;
            Scheduler.Cycles += 4;
            uint ret__373 = ctx.R14;
            Funcs.FUN_03801092(ctx);
            TailJump(ctx, ret__373, ___entryLR);
            return;
        L_24:
            Scheduler.Cycles += 22;
            // The entry address is block + 60 + index*4; for example, index 3 reads the word at
            // block+72.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7 << 2;
            ctx.R0 = ctx.R0 + 60u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // The entry's low byte is stored at the output's first byte and read back, so only
            // those 8 bits pick the case below. R1 keeps the upper 24 bits as a byte offset into
            // the block.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            ctx.R1 = ctx.R0 >> 8;
            ctx.R0 = Memory.Read8(ctx.R4);
            uint uCmpLHS_47 = ctx.R0;
            // Kinds above 17 (unsigned, so C set and Z clear) take L_35, which returns 0 without
            // copying anything.
            uint uCmpRHS_47 = 17u;
            uint uCmpResult_43 = uCmpLHS_47 - uCmpRHS_47;
        ctx.N = (int)uCmpResult_43 < 0;
        ctx.Z = uCmpResult_43 == 0u;
        ctx.C = uCmpLHS_47 >= uCmpRHS_47;
        ctx.V = (int)((uCmpLHS_47 ^ uCmpRHS_47) & (uCmpLHS_47 ^ uCmpResult_43)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_35;
            }
            Scheduler.Cycles += 14;
            // Jump-table dispatch: the kind is doubled to index halfwords at 58724348 (58724342 +
            // 6), so kind 0 reads 58724348 and kind 17 reads 58724382. The halfword is
            // sign-extended and added to 58724350 to form the target.
            uint lsl_a_111 = ctx.R0;
            uint lsl_b_111 = ctx.R0;
            uint lsl_r_111 = lsl_a_111 + lsl_b_111;
            ctx.V = (int)((lsl_a_111 ^ lsl_r_111) & (lsl_b_111 ^ lsl_r_111)) < 0;
            ctx.R0 = lsl_r_111;
            ctx.R0 = ctx.R0 + 58724342u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            uint cast_116_138 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)cast_116_138 < 0;
            ctx.Z = cast_116_138 == 0u;
            ctx.C = ((ctx.R0 & 0x8000u) != 0u);
            ctx.R0 = cast_116_138;
            uint __switchVal_117 = 58724350u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(__switchVal_117, true);
            // Only four targets are handled; a table value that lands anywhere else raises
            // SwitchError.
            switch (__switchVal_117 & 0xFFFFFFFE)
            {
            case 58724384u:
            goto L_25;
            case 58724404u:
            goto L_27;
            case 58724446u:
            goto L_31;
            case 58724490u:
            goto L_35;
            default: throw SwitchError("FUN_03800FBC", 58724346u, __switchVal_117);
            }
        L_25:
            Scheduler.Cycles += 6;
            // Copy case: 5 halfwords (10 bytes) go from block+offset to output+2, so the kind byte
            // at output+0 is not overwritten.
            ctx.R3 = ctx.R5 + ctx.R1;
            ctx.R2 = ctx.R4 + 2u;
            ctx.R1 = 5u;
        L_26:
            while (true)
            {
            // R1 counts down from 5, and the subtraction sets Z when it reaches 0, so the loop
            // ends after the fifth halfword.
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 58724390u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724390u);
            ctx.R0 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 + 2u;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R2 = ctx.R2 + 2u;
            uint uCmpLHS_79 = ctx.R1;
            uint uCmpRHS_79 = 1u;
            uint uCmpResult_76 = uCmpLHS_79 - uCmpRHS_79;
        ctx.N = (int)uCmpResult_76 < 0;
        ctx.Z = uCmpResult_76 == 0u;
        ctx.C = uCmpLHS_79 >= uCmpRHS_79;
        ctx.V = (int)((uCmpLHS_79 ^ uCmpRHS_79) & (uCmpLHS_79 ^ uCmpResult_76)) < 0;
            ctx.R1 = uCmpResult_76;
                if (ctx.Z)
                    break;
                Scheduler.Cycles += 4;
            }
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            // All copy cases finish at L_36, which returns 1.
            goto L_36;
        L_27:
            Scheduler.Cycles += 14;
            // Range case: the two bytes at block+offset are a low and a high bound, compared
            // signed against the value in R6. A value below the low bound or above the high bound
            // falls into L_28 and returns 0.
            ctx.R0 = ctx.R5 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R5 + ctx.R1);
            ctx.R2 = Memory.Read8(ctx.R0 + 1u);
            uint uCmpLHS_91 = ctx.R6;
            uint uCmpRHS_91 = ctx.R1;
            uint uCmpResult_87 = uCmpLHS_91 - uCmpRHS_91;
        ctx.N = (int)uCmpResult_87 < 0;
        ctx.Z = uCmpResult_87 == 0u;
        ctx.C = uCmpLHS_91 >= uCmpRHS_91;
        ctx.V = (int)((uCmpLHS_91 ^ uCmpRHS_91) & (uCmpLHS_91 ^ uCmpResult_87)) < 0;
            if (ctx.N != ctx.V)
            {
            Scheduler.Cycles += 4;
            }
            else
            {
            Scheduler.Cycles += 4;
            uint uCmpLHS_106 = ctx.R6;
            uint uCmpRHS_106 = ctx.R2;
            uint uCmpResult_100 = uCmpLHS_106 - uCmpRHS_106;
        ctx.N = (int)uCmpResult_100 < 0;
        ctx.Z = uCmpResult_100 == 0u;
        ctx.C = uCmpLHS_106 >= uCmpRHS_106;
        ctx.V = (int)((uCmpLHS_106 ^ uCmpRHS_106) & (uCmpLHS_106 ^ uCmpResult_100)) < 0;
                // Z or N != V means the value is at most the high bound, so the value is in range
                // and a record is selected.
                if (ctx.Z || ctx.N != ctx.V)
                {
                Scheduler.Cycles += 4;
                goto L_29;
                }
            }
        L_28:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_22;
        L_29:
            Scheduler.Cycles += 12;
            // Record index is value − low, at 12 bytes per record after the two bound bytes. With
            // low 3 and value 5, index 2 gives source block+offset+2+24. Six halfwords then go to
            // the output from its start, overwriting the kind byte.
            ctx.R2 = ctx.R6 - ctx.R1;
            ctx.R1 = 12u;
            // CPUTiming.Multiply charges the multiply from the multiplier in R1, here 12.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            uint mlaRhs_122_154 = ctx.R2 * ctx.R1;
            ctx.R1 = mlaRhs_122_154;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R2 = ctx.R0 + 2u;
            ctx.R1 = 6u;
        L_30:
            while (true)
            {
            // R1 counts 6 halfwords down to 0; R2 walks the source and R4 the output.
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 58724432u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724432u);
            ctx.R0 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R2 + 2u;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R4 = ctx.R4 + 2u;
            uint uCmpLHS_157 = ctx.R1;
            uint uCmpRHS_157 = 1u;
            uint uCmpResult_148 = uCmpLHS_157 - uCmpRHS_157;
        ctx.N = (int)uCmpResult_148 < 0;
        ctx.Z = uCmpResult_148 == 0u;
        ctx.C = uCmpLHS_157 >= uCmpRHS_157;
        ctx.V = (int)((uCmpLHS_157 ^ uCmpRHS_157) & (uCmpLHS_157 ^ uCmpResult_148)) < 0;
            ctx.R1 = uCmpResult_148;
                if (ctx.Z)
                    break;
                Scheduler.Cycles += 4;
            }
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_36;
        L_31:
            Scheduler.Cycles += 6;
            ctx.R0 = 0u;
            ctx.R2 = ctx.R5 + ctx.R1;
            Scheduler.Cycles += 4;
            goto L_33;
        L_32:
            Scheduler.Cycles += 6;
            NoteBlock(ctx, 58724452u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724452u);
            // Advances to the next threshold byte. Once R0 reaches 8 without a match, the code
            // goes to L_22 and returns 0.
            ctx.R0 = ctx.R0 + 1u;
            uint uCmpLHS_172 = ctx.R0;
            uint uCmpRHS_172 = 8u;
            uint uCmpResult_163 = uCmpLHS_172 - uCmpRHS_172;
        ctx.N = (int)uCmpResult_163 < 0;
        ctx.Z = uCmpResult_163 == 0u;
        ctx.C = uCmpLHS_172 >= uCmpRHS_172;
        ctx.V = (int)((uCmpLHS_172 ^ uCmpRHS_172) & (uCmpLHS_172 ^ uCmpResult_163)) < 0;
            if (ctx.N != ctx.V)
            {
            Scheduler.Cycles += 4;
            }
            else
            {
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
                goto L_22;
            }
        L_33:
            Scheduler.Cycles += 8;
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R0);
            uint uCmpLHS_187 = ctx.R6;
            uint uCmpRHS_187 = ctx.R1;
            uint uCmpResult_177 = uCmpLHS_187 - uCmpRHS_187;
        ctx.N = (int)uCmpResult_177 < 0;
        ctx.Z = uCmpResult_177 == 0u;
        ctx.V = (int)((uCmpLHS_187 ^ uCmpRHS_187) & (uCmpLHS_187 ^ uCmpResult_177)) < 0;
            // A value greater than the byte moves on to the next index; a value less than or equal
            // to it selects the current index.
            if (!ctx.Z && ctx.N == ctx.V)
            {
            Scheduler.Cycles += 4;
                goto L_32;
            }
            // Records of 12 bytes follow the 8 threshold bytes. With thresholds 10 and 20 and
            // value 15, the scan stops at index 1, so the source is block+offset+8+12. Six
            // halfwords go to the output from its start.
            Scheduler.Cycles += 10;
            ctx.R1 = 12u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            uint mlaRhs_192_172 = ctx.R0 * ctx.R1;
            ctx.R1 = mlaRhs_192_172;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R2 = ctx.R2 + 8u;
            ctx.R1 = 6u;
        L_34:
            while (true)
            {
            Scheduler.Cycles += 14;
            NoteBlock(ctx, 58724476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724476u);
            ctx.R0 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R2 + 2u;
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R4 = ctx.R4 + 2u;
            uint uCmpLHS_197 = ctx.R1;
            uint uCmpRHS_197 = 1u;
            uint uCmpResult_188 = uCmpLHS_197 - uCmpRHS_197;
        ctx.N = (int)uCmpResult_188 < 0;
        ctx.Z = uCmpResult_188 == 0u;
        ctx.C = uCmpLHS_197 >= uCmpRHS_197;
        ctx.V = (int)((uCmpLHS_197 ^ uCmpRHS_197) & (uCmpLHS_197 ^ uCmpResult_188)) < 0;
            ctx.R1 = uCmpResult_188;
                if (ctx.Z)
                    break;
                Scheduler.Cycles += 4;
            }
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_36;
        L_35:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_22;
        L_36:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58724497u;
            PushActiveCall(58724496u);
            Funcs.FUN_037FF44C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58724496u)) return;
        L_37:
            Scheduler.Cycles += 2;
            uint arg_203 = 1u;
            ctx.N = (int)arg_203 < 0;
            ctx.Z = arg_203 == 0u;
            ctx.R0 = arg_203;
            Funcs.FUN_03801092(ctx);
        }
            /// <summary>
            /// Epilogue for FUN_03800FBC. It pops five words into R3–R7, then one more word into R3
            /// as the return address, raising SP by 24 in total. R3 therefore ends holding the
            /// return address, not the saved R3.
            /// </summary>
            public static void FUN_03801092(RecompContext ctx)
            {
                NoteEntry(58724498u); uint ___entryLR = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 58724498u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724498u);
            uint sp_c2_415 = ctx.R13;
            uint addr_d0 = sp_c2_415;
            ctx.R3 = Memory.Read32(addr_d0);
            ctx.R4 = Memory.Read32(addr_d0 + 4);
            ctx.R5 = Memory.Read32(addr_d0 + 8);
            ctx.R6 = Memory.Read32(addr_d0 + 12);
            ctx.R7 = Memory.Read32(addr_d0 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_d0, 5);
            ctx.R13 = sp_c2_415 + 20u;
            uint sp_540 = ctx.R13;
            uint addr_542 = sp_540;
            ctx.R3 = Memory.Read32(addr_542);
            ctx.R13 = sp_540 + 4u;
            uint ret__453_1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret__453_1, ((ret__453_1 & 0x1u) != 0u));
            // A return address that differs from R14 at entry is followed with IndirectJump and
            // TailJump. One that lands in the 4 bytes from 58724500 raises JumpError instead.
            if ((ret__453_1 & 0xFFFFFFFEu) != ___entryLR)
            {
            if ((ret__453_1 & 0xFFFFFFFEu) - 58724500u < 4) throw JumpError("FUN_03801092", 58724502u, ret__453_1);
            uint tb_451 = ctx.R14;
            IndirectJump(ctx, ret__453_1);
            TailJump(ctx, tb_451, ___entryLR);
            }
            // On a matching return, CPSR bit 5 (Thumb state) is set from bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }
            /// <summary>
            /// R0 is the block and R1 the index. R0 returns the entry word at block+60+index*4: 0
            /// when the word is 0, the word unchanged when it is at least 0x02000000, and otherwise
            /// the block address plus the word.
            /// </summary>
            public static void FUN_03801098(RecompContext ctx)
            {
                NoteEntry(58724504u); uint ___entryLR = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(58724514u)) goto L_59;
                    if (TakePendingResume(58724536u)) goto L_77;
                    if (TakePendingResume(58724538u)) goto L_78;
                    if (TakePendingResume(58724542u)) goto L_79;
                }
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 58724504u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 58724504u);
            // Pushes R3, R4, R5 and LR (16 bytes); L_79 pops three words and then the LR slot.
            uint sp_c2_496 = ctx.R13;
            uint addr_d0 = sp_c2_496 - 16u;
            Memory.Write32(addr_d0, ctx.R3);
            Memory.Write32(addr_d0 + 4, ctx.R4);
            Memory.Write32(addr_d0 + 8, ctx.R5);
            Memory.Write32(addr_d0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_d0, 4);
            ctx.R13 = sp_c2_496 - 16u;
            ctx.R4 = ctx.R1;
            // Adding 0 copies the block pointer into R5. R5 and R4 (the index) carry the arguments
            // across the FUN_037FF448 call.
            uint rn_f5_997 = ctx.R0;
            uint rm_f6_997 = 0u;
            uint alu_f7 = rn_f5_997 + rm_f6_997;
        ctx.N = (int)alu_f7 < 0;
        ctx.Z = alu_f7 == 0u;
        ctx.C = (alu_f7 < rn_f5_997);
        ctx.V = (int)((rn_f5_997 ^ alu_f7) & (rm_f6_997 ^ alu_f7)) < 0;
            ctx.R5 = alu_f7;
            Scheduler.Cycles += 4;
            ctx.R14 = 58724515u;
            PushActiveCall(58724514u);
            Funcs.FUN_037FF448(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58724514u)) return;
        L_59:
            Scheduler.Cycles += 12;
            // Same entry address as in FUN_03800FBC; for example, index 2 reads block+68.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R4 = Loads.Word(ctx.R0 + 60u);
            uint uCmpLHS_63 = ctx.R4;
            uint uCmpRHS_63 = 0u;
            uint uCmpResult_59 = uCmpLHS_63 - uCmpRHS_63;
        ctx.Z = uCmpResult_59 == 0u;
        ctx.C = uCmpLHS_63 >= uCmpRHS_63;
        ctx.V = (int)((uCmpLHS_63 ^ uCmpRHS_63) & (uCmpLHS_63 ^ uCmpResult_59)) < 0;
            // A zero entry falls through into L_77, which returns 0.
            if (ctx.Z)
            {
            Scheduler.Cycles += 4;
            }
            else
            {
            Scheduler.Cycles += 8;
            // 2 << 24 is 0x02000000. Entries at or above it (unsigned) are kept as they are;
            // smaller ones are added to the block, so block 0x02100000 with entry 0x40 gives
            // 0x02100040.
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 24;
            uint uCmpLHS_69 = ctx.R4;
            uint uCmpRHS_69 = ctx.R0;
            uint uCmpResult_65 = uCmpLHS_69 - uCmpRHS_69;
        ctx.N = (int)uCmpResult_65 < 0;
        ctx.Z = uCmpResult_65 == 0u;
        ctx.C = uCmpLHS_69 >= uCmpRHS_69;
        ctx.V = (int)((uCmpLHS_69 ^ uCmpRHS_69) & (uCmpLHS_69 ^ uCmpResult_65)) < 0;
                if (ctx.C)
                {
                Scheduler.Cycles += 4;
                goto L_78;
                }
                Scheduler.Cycles += 4;
            uint lsl_a_86 = ctx.R5;
            uint lsl_b_86 = ctx.R4;
            uint lsl_r_86 = lsl_a_86 + lsl_b_86;
        ctx.N = (int)lsl_r_86 < 0;
        ctx.Z = lsl_r_86 == 0u;
        ctx.C = (lsl_r_86 < lsl_a_86);
        ctx.V = (int)((lsl_a_86 ^ lsl_r_86) & (lsl_b_86 ^ lsl_r_86)) < 0;
            ctx.R4 = lsl_r_86;
                Scheduler.Cycles += 4;
                goto L_78;
            }
        L_77:
            Scheduler.Cycles += 2;
            uint arg_92 = 0u;
            ctx.N = (int)arg_92 < 0;
            ctx.Z = arg_92 == 0u;
            ctx.R4 = arg_92;
        // Every lookup path calls FUN_037FF44C here, so the result is kept in R4 across that call.
        L_78:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 58724543u;
            PushActiveCall(58724542u);
            Funcs.FUN_037FF44C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(58724542u)) return;
        L_79:
            Scheduler.Cycles += 12;
            // Adding 0 moves the result from R4 into the return register R0.
            uint rn_f5_993 = ctx.R4;
            uint rm_f6_993 = 0u;
            uint alu_f9 = rn_f5_993 + rm_f6_993;
        ctx.N = (int)alu_f9 < 0;
        ctx.Z = alu_f9 == 0u;
        ctx.C = (alu_f9 < rn_f5_993);
        ctx.V = (int)((rn_f5_993 ^ alu_f9) & (rm_f6_993 ^ alu_f9)) < 0;
            ctx.R0 = alu_f9;
            // Pops R3–R5, then the return address into R3, raising SP by 16 in total.
            uint sp_540 = ctx.R13;
            uint addr_542 = sp_540;
            ctx.R3 = Memory.Read32(addr_542);
            ctx.R4 = Memory.Read32(addr_542 + 4);
            ctx.R5 = Memory.Read32(addr_542 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_542, 3);
            ctx.R13 = sp_540 + 12u;
            uint sp_c2_514 = ctx.R13;
            uint addr_d1 = sp_c2_514;
            ctx.R3 = Memory.Read32(addr_d1);
            ctx.R13 = sp_c2_514 + 4u;
            uint ret__453_1 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret__453_1, ((ret__453_1 & 0x1u) != 0u));
            // Return addresses inside this function re-enter its own labels: 58724536 goes to L_77
            // and 58724538 to L_78. Any other address in the 44 bytes from 58724506 raises
            // JumpError, and anything else goes through IndirectJump and TailJump.
            if ((ret__453_1 & 0xFFFFFFFEu) != ___entryLR)
            {
            switch (ret__453_1 & 0xFFFFFFFEu)
            {
            case 58724536u:
            goto L_77;
            case 58724538u:
            goto L_78;
            }
            if ((ret__453_1 & 0xFFFFFFFEu) - 58724506u < 44) throw JumpError("FUN_03801098", 58724548u, ret__453_1);
            uint tb_451 = ctx.R14;
            IndirectJump(ctx, ret__453_1);
            TailJump(ctx, tb_451, ___entryLR);
            }
            // On a normal return, CPSR bit 5 (Thumb state) takes bit 0 of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret__453_1 & 0x1u) << 5, 0xFF);
        }
        }
    }
}
