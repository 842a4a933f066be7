/*
 * Fills R2 bytes starting at address R0 with the low byte of R1, working on the shared
 * RecompContext registers and the global Memory, then returns through R14. An odd start address is
 * handled first by merging one byte into the halfword below it. An aligning halfword may follow,
 * so that the body can store whole 32-bit words. The rest is finished with an optional halfword
 * and a final byte merged into the halfword at R0. Scheduler.Cycles grows with each block, and
 * pending events are checked at entry and at the top of the word loop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Takes the destination in R0, the fill byte in R1 and the count in R2, and overwrites R0
        /// to R3 and R12. For R0=0x1001 and R2=7, it merges one head byte, stores a halfword at
        /// 0x1002 and a word at 0x1004. R2 then reaches 0, so it returns without touching the tail
        /// steps.
        /// </summary>
        public static void FUN_01FF98E8(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF98E8u);
            uint __recomp_resume_pc;
            // This is the return address with the Thumb bit cleared; a later jump to exactly this
            // address is treated as an ordinary return from this method.
            uint enter = ctx.R14 & 4294967294u;
            // When a resume is pending, control re-enters at whichever of the five internal labels
            // TakePendingResume accepts; if none matches, execution starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01FF9914u)) goto label_01ff9914u;
                if (Recomp.TakePendingResume(0x01FF9934u)) goto label_01ff9934u;
                if (Recomp.TakePendingResume(0x01FF9948u)) goto label_01ff9948u;
                if (Recomp.TakePendingResume(0x01FF9954u)) goto label_01ff9954u;
                if (Recomp.TakePendingResume(0x01FF995Cu)) goto label_01ff995cu;
            }
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 0x01FF98E8u);
            // Events run only once the cycle count reaches NextEvent; the same check at the
            // word-loop head lets long fills service events too.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF98E8u);
            // CMP_dp_imm reg=R2 op=2 imm=0x00000000;
            {
                // Comparing the count with zero: Z set means there is nothing to fill, so the
                // bx_lr below returns at once.
                uint __l = ctx.R2; uint __r = 0x00000000u; uint __res = __l - __r;
                ctx.N = (int)__res < 0; ctx.Z = __res == 0u;
                ctx.C = __l >= __r;
                ctx.V = ((int)((__l ^ __r) & (__l ^ __res))) < 0;
            }
            // b_skip_return bx_lr, cond=eq
            if (ctx.Z) {
                uint blx_jump_0; bool blx_taken_0;
                // Bit 0 of the return address selects Thumb state for the target and also feeds
                // the cycle cost.
                blx_jump_0 = ctx.R14; blx_taken_0 = (blx_jump_0 & 1u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(blx_jump_0, blx_taken_0);
                // Plain return: R14 bit 0 is copied into CPSR bit 5, the Thumb flag, with the
                // other bits kept.
                if ((blx_jump_0 & 4294967294u) == enter) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return; }
                // A return address that lands inside this function continues at the matching label
                // instead of leaving.
                switch (blx_jump_0 & 4294967294u) {
                case 0x01FF9914u: goto label_01ff9914u;
                case 0x01FF9934u: goto label_01ff9934u;
                case 0x01FF9948u: goto label_01ff9948u;
                case 0x01FF9954u: goto label_01ff9954u;
                case 0x01FF995Cu: goto label_01ff995cu;
                // The range check covers 0x01FF98EA up to 0x01FF997B (0x01FF98EA plus 146), so an
                // address in that span that is no known label throws; addresses outside it fall
                // through to the indirect jump.
                default: if (((blx_jump_0 & 4294967294u) - 0x01FF98EAu) < 146u) throw Recomp.JumpError("FUN_01FF98E8", 0x01FF98ECu, blx_jump_0); break;
                }
                // Tail-return the interwork jump to the interpreter.
                __recomp_resume_pc = ctx.R14;
                // Hands the target to IndirectJump, then calls TailJump with the saved R14 and the
                // entry address, and finally sets the Thumb bit the same way as a plain return.
                Recomp.IndirectJump(ctx, blx_jump_0);
                Recomp.TailJump(ctx, __recomp_resume_pc, enter);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
            Scheduler.Cycles += 2L;
            // AND_reg_C reg=R0 op=1;
            {
                // Tests bit 0 of the destination; even addresses skip the single-byte head.
                uint __l = ctx.R0; uint __r = 0x00000001u; uint __res = __l & __r;
                ctx.Z = __res == 0u;
            }
            // b_skip_return blx_get, cond=eq
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto label_01ff9914u;
            }
            // Odd start: the byte is placed by rewriting the halfword at R0-1, keeping its low
            // byte and putting the fill byte in the high byte, since R1<<8 is cut to 16 bits. For
            // R0=0x1001 and R1=0xAB, the halfword at 0x1000 gets 0xAB as its high byte.
            Scheduler.Cycles += 7L;
            // ldrh_reg rd=R12 rn=R0 off=-1;
            ctx.R12 = Loads.Halfword(ctx.R0 - 0x00000001u);
            // AND_imm reg=R12 op=255;
            ctx.R12 = ctx.R12 & 0x000000FFu;
            // ORR_reg reg=R3 rm=R1 shift=8;
            ctx.R3 = ctx.R12 | (((ctx.R1 << 8)));
            // strh_reg rn=R0 off=-1;
            Memory.Write16(ctx.R0 - 0x00000001u, (ushort)ctx.R3);
            // ADD_imm_C reg=R0 op=1;
            ctx.R0 = ctx.R0 + 0x00000001u;
            // Inlined FUNC_SUB_S_C;
            {
                // Counts the head byte; if it was the only byte, Z makes the function return.
                uint a = ctx.R2;
                uint b = 0x00000001u;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
                ctx.R2 = result;
            }
            // b_skip_return bx_lr, cond=eq
            if (ctx.Z) {
                uint blx_jump_1; bool blx_taken_1;
                blx_jump_1 = ctx.R14; blx_taken_1 = (blx_jump_1 & 1u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(blx_jump_1, blx_taken_1);
                if ((blx_jump_1 & 4294967294u) == enter) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return; }
                switch (blx_jump_1 & 4294967294u) {
                case 0x01FF9914u: goto label_01ff9914u;
                case 0x01FF9934u: goto label_01ff9934u;
                case 0x01FF9948u: goto label_01ff9948u;
                case 0x01FF9954u: goto label_01ff9954u;
                case 0x01FF995Cu: goto label_01ff995cu;
                default: if (((blx_jump_1 & 4294967294u) - 0x01FF98EAu) < 146u) throw Recomp.JumpError("FUN_01FF98E8", 0x01FF9910u, blx_jump_1); break;
                }
                // Tail-return the interwork jump to the interpreter.
                __recomp_resume_pc = ctx.R14;
                Recomp.IndirectJump(ctx, blx_jump_1);
                Recomp.TailJump(ctx, __recomp_resume_pc, enter);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
            // Entry for an even destination; from here R0 is at least halfword aligned.
            label_01ff9914u:
            Scheduler.Cycles += 2L;
            // CMP_dp_imm reg=R2 op=2 imm=0x00000002;
            {
                // Only C is written, and the following "lo" test reads only C, so counts 0 and 1
                // go straight to the trailing-byte step.
                uint __l = ctx.R2; uint __r = 0x00000002u; uint __res = __l - __r;
                ctx.C = __l >= __r;
                ctx.V = ((int)((__l ^ __r) & (__l ^ __res))) < 0;
            }
            // b_skip_return blx_get, cond=lo
            if (!ctx.C) {
                Scheduler.Cycles += 2L;
                goto label_01ff995cu;
            }
            // R1 becomes the byte repeated twice, for example 0xAB becomes 0xABAB.
            Scheduler.Cycles += 3L;
            // ORR_reg reg=R1 rm=R1 shift=8;
            ctx.R1 = ctx.R1 | (((ctx.R1 << 8)));
            // AND_reg_C reg=R0 op=2;
            {
                // If bit 1 of R0 is set, R0 is not word aligned, so one halfword is stored to
                // reach a 4-byte boundary.
                uint __l = ctx.R0; uint __r = 0x00000002u; uint __res = __l & __r;
                ctx.Z = __res == 0u;
            }
            // b_skip_return blx_get, cond=eq
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto label_01ff9934u;
            }
            Scheduler.Cycles += 3L;
            // strh_postidx rn=R0 off=2;
            {
                uint __next = ctx.R0 + 0x00000002u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = __next;
            }
            // Inlined FUNC_SUB_S_C;
            {
                // Two bytes are consumed; if none remain, the function returns.
                uint a = ctx.R2;
                uint b = 0x00000002u;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = ((int)((a ^ b) & (a ^ result))) < 0;
                ctx.R2 = result;
            }
            // b_skip_return bx_lr, cond=eq
            if (ctx.Z) {
                uint blx_jump_2; bool blx_taken_2;
                blx_jump_2 = ctx.R14; blx_taken_2 = (blx_jump_2 & 1u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(blx_jump_2, blx_taken_2);
                if ((blx_jump_2 & 4294967294u) == enter) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return; }
                switch (blx_jump_2 & 4294967294u) {
                case 0x01FF9914u: goto label_01ff9914u;
                case 0x01FF9934u: goto label_01ff9934u;
                case 0x01FF9948u: goto label_01ff9948u;
                case 0x01FF9954u: goto label_01ff9954u;
                case 0x01FF995Cu: goto label_01ff995cu;
                default: if (((blx_jump_2 & 4294967294u) - 0x01FF98EAu) < 146u) throw Recomp.JumpError("FUN_01FF98E8", 0x01FF9930u, blx_jump_2); break;
                }
                // Tail-return the interwork jump to the interpreter.
                __recomp_resume_pc = ctx.R14;
                Recomp.IndirectJump(ctx, blx_jump_2);
                Recomp.TailJump(ctx, __recomp_resume_pc, enter);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
            // Word-aligned point: R1 widens to four copies, so 0xABAB becomes 0xABABABAB.
            label_01ff9934u:
            Scheduler.Cycles += 3L;
            // ORR_reg reg=R1 rm=R1 shift=16;
            ctx.R1 = ctx.R1 | (((ctx.R1 << 16)));
            // BIC_imm_S reg=R3 rn=R2 op=3;
            {
                // R3 is the count rounded down to a multiple of 4, which is the part stored as
                // words; zero skips the word loop.
                uint __res = ctx.R2 & 0xFFFFFFFCu;
                ctx.Z = __res == 0u;
                ctx.R3 = __res;
            }
            // b_skip_return blx_get, cond=eq
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto label_01ff9954u;
            }
            // R2 keeps only the 0 to 3 leftover bytes, and R12 marks the end address of the word
            // region.
            Scheduler.Cycles += 2L;
            // Inlined FUNC_SUB_L;
            ctx.R2 = ctx.R2 - ctx.R3;
            // ADD_reg_L reg=R12 rm=R0;
            ctx.R12 = ctx.R3 + ctx.R0;
            // Word loop: stores R1 and advances R0 by 4 until R0 reaches R12. Because R3 is a
            // nonzero multiple of 4, R0 lands exactly on R12.
            label_01ff9948u:
            Scheduler.Cycles += 3L;
            Recomp.NoteBlock(ctx, 0x01FF9948u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FF9948u);
            // str_postidx rn=R0 off=4;
            {
                uint __next = ctx.R0 + 0x00000004u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = __next;
            }
            // CMP_reg_C reg=R0 rm=R12;
            {
                // Unsigned compare; only carry is needed for the "lo" loop test.
                uint __l = ctx.R0; uint __r = ctx.R12; uint __res = __l - __r;
                ctx.C = __l >= __r;
                ctx.V = ((int)((__l ^ __r) & (__l ^ __res))) < 0;
            }
            // b_skip_return blx_get, cond=lo
            if (!ctx.C) {
                Scheduler.Cycles += 2L;
                goto label_01ff9948u;
            }
            // Handles leftover bit 1: two more bytes written as one halfword store.
            label_01ff9954u:
            Scheduler.Cycles += 2L;
            // AND_reg_C reg=R2 op=2;
            {
                uint __l = ctx.R2; uint __r = 0x00000002u; uint __res = __l & __r;
                ctx.Z = __res == 0u;
            }
            // strh_postidx rn=R0 off=2, cond=ne
            if (!ctx.Z) {
                uint __next = ctx.R0 + 0x00000002u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = __next;
            }
            // Handles leftover bit 0: with no odd byte left, the function returns here.
            label_01ff995cu:
            Scheduler.Cycles += 2L;
            // AND_reg_C reg=R2 op=1;
            {
                uint __l = ctx.R2; uint __r = 0x00000001u; uint __res = __l & __r;
                ctx.N = (int)__res < 0; ctx.Z = __res == 0u;
            }
            // b_skip_return bx_lr, cond=eq
            if (ctx.Z) {
                uint blx_jump_3; bool blx_taken_3;
                blx_jump_3 = ctx.R14; blx_taken_3 = (blx_jump_3 & 1u) != 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(blx_jump_3, blx_taken_3);
                if ((blx_jump_3 & 4294967294u) == enter) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return; }
                switch (blx_jump_3 & 4294967294u) {
                case 0x01FF9914u: goto label_01ff9914u;
                case 0x01FF9934u: goto label_01ff9934u;
                case 0x01FF9948u: goto label_01ff9948u;
                case 0x01FF9954u: goto label_01ff9954u;
                case 0x01FF995Cu: goto label_01ff995cu;
                default: if (((blx_jump_3 & 4294967294u) - 0x01FF98EAu) < 146u) throw Recomp.JumpError("FUN_01FF98E8", 0x01FF9960u, blx_jump_3); break;
                }
                // Tail-return the interwork jump to the interpreter.
                __recomp_resume_pc = ctx.R14;
                Recomp.IndirectJump(ctx, blx_jump_3);
                Recomp.TailJump(ctx, __recomp_resume_pc, enter);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
            // Final byte: reads the halfword at R0, keeps its high byte, puts the fill byte in the
            // low byte and writes it back; R0 is not advanced.
            Scheduler.Cycles += 6L;
            // ldrh_reg rd=R3 rn=R0;
            ctx.R3 = Loads.Halfword(ctx.R0);
            // AND_imm reg=R3 op=65280;
            ctx.R3 = ctx.R3 & 0x0000FF00u;
            // AND_imm reg=R1 op=255;
            ctx.R1 = ctx.R1 & 0x000000FFu;
            // ORR_reg reg=R1 rm=R3 shift=0;
            ctx.R1 = ctx.R1 | (((ctx.R3)));
            // strh_reg rn=R0 off=0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // bx_lr
            uint blx_jump_4; bool blx_taken_4;
            // End of the fill; the return uses the same dispatch as the early returns.
            blx_jump_4 = ctx.R14; blx_taken_4 = (blx_jump_4 & 1u) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(blx_jump_4, blx_taken_4);
            if ((blx_jump_4 & 4294967294u) == enter) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF); return; }
            switch (blx_jump_4 & 4294967294u) {
            case 0x01FF9914u: goto label_01ff9914u;
            case 0x01FF9934u: goto label_01ff9934u;
            case 0x01FF9948u: goto label_01ff9948u;
            case 0x01FF9954u: goto label_01ff9954u;
            case 0x01FF995Cu: goto label_01ff995cu;
            // The address 0x01FF9978 passed to JumpError identifies this return site, as each
            // earlier return passes its own address.
            default: if (((blx_jump_4 & 4294967294u) - 0x01FF98EAu) < 146u) throw Recomp.JumpError("FUN_01FF98E8", 0x01FF9978u, blx_jump_4); break;
            }
            // Tail-return the interwork jump to the interpreter.
            __recomp_resume_pc = ctx.R14;
            Recomp.IndirectJump(ctx, blx_jump_4);
            Recomp.TailJump(ctx, __recomp_resume_pc, enter);
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
