/*
 * Splits a 64-bit value, passed as a low word in R0 and a high word in R1, into a returned word
 * pair and an integer written through the pointer in R2. It does this by running one ARM routine
 * on the RecompContext registers and flags. The integer slot is zeroed first. If the high word
 * with bit 31 cleared is at least 0x7FF00000, or the value apart from bit 31 is zero, the original
 * words come back untouched. Otherwise bits 20–30 of the high word adjust the slot and are
 * rewritten to 0x3FE, with a call to FUN_020178B8 first when that masked high word is below 1 <<
 * 20.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02016E2C(RecompContext ctx)
            {
                NoteEntry(0x02016E2C);
                // Bit 0 is cleared so the popped return address can be compared with the caller's
                // address regardless of instruction-set mode.
                uint lr = ctx.R14 & ~(uint)1;
                // When the call stack is being rebuilt, execution jumps straight to the recorded
                // label; only these four addresses can be resumed.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02016E4C)) goto resume_02016E4C;
                    if (TakePendingResume(0x02016E58)) goto resume_02016E58;
                    if (TakePendingResume(0x02016E6C)) goto resume_02016E6C;
                    if (TakePendingResume(0x02016E78)) goto resume_02016E78;
                }
                Scheduler.Cycles += FetchCycles(0x02016E20, 10, true) + FetchCycles(0x02016E40, 3, true);
                NoteBlock(ctx, 0x02016E2C);
                // Pending scheduler events are serviced once the accumulated cycle count reaches
                // NextEvent, before any register or memory work in this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02016E2C);
                // Copies R0–R3 into a 16-byte area below SP, so that after the next push the
                // incoming low and high words sit at SP+16 and SP+20.
                uint r13_0 = ctx.R13;
                uint r13_1 = r13_0 - (uint)16;
                {
                    uint r13_3 = r13_1;
                    Memory.Write32(r13_3, ctx.R0);
                    Memory.Write32(r13_3 + (uint)4, ctx.R1);
                    Memory.Write32(r13_3 + (uint)8, ctx.R2);
                    Memory.Write32(r13_3 + (uint)12, ctx.R3);
                    Scheduler.Cycles -= SequentialSaving(r13_3, 4, true);
                }
                ctx.R13 = r13_0 - (uint)16;
                uint r13_5 = ctx.R13;
                // Saves R4, R5, R6 and the link register; the matching pops in both exit paths
                // restore them and take the return address from the last slot.
                uint r13_6 = r13_5 - (uint)16;
                {
                    uint r13_8 = r13_6;
                    Memory.Write32(r13_8, ctx.R4);
                    Memory.Write32(r13_8 + (uint)4, ctx.R5);
                    Memory.Write32(r13_8 + (uint)8, ctx.R6);
                    Memory.Write32(r13_8 + (uint)12, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(r13_8, 4, true);
                }
                ctx.R13 = r13_5 - (uint)16;
                ctx.R1 = Word(ctx.R13 + 20);
                Scheduler.Cycles += ReadWordCycles(0x02016E98);
                ctx.R6 = 0x7FFFFFFF;
                ctx.R5 = ctx.R2;
                ctx.R0 = ctx.R1;
                ctx.R4 = 0;
                Scheduler.Cycles += ReadWordCycles(0x02016E9C);
                ctx.R2 = 0x7FF00000;
                ctx.R0 = ctx.R0 & ctx.R6;
                ctx.R3 = Word(ctx.R13 + 16);
                // The slot is zeroed before any test, so both early returns leave 0 in it.
                Memory.Write32(ctx.R5, ctx.R4);
                // A signed compare of the masked high word with 0x7FF00000; N equal to V means
                // greater or equal, which leads to the unchanged return. For example, 0xFFF00000
                // masks to 0x7FF00000, which is equal and so is returned as is.
                uint alu_220 = ctx.R0, alu_221 = ctx.R2, alu_222 = alu_220 - alu_221;
                ctx.N = ((int)alu_222) < 0; ctx.Z = (alu_222) == 0; ctx.C = alu_220 >= alu_221; ctx.V = (((int)((alu_220 ^ alu_221) & (alu_220 ^ alu_222))) < 0);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x02016E4C, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02016E40, 3, true);
                    // ORs the masked high word with the low word; a zero result, such as
                    // 0x80000000 with a low word of 0, falls through to the unchanged return.
                    uint alu_223 = ctx.R0, alu_224 = 0, alu_225 = alu_223 + alu_224;
                    ctx.C = (alu_225) < (alu_223); ctx.V = (((int)((alu_223 ^ alu_225) & (alu_224 ^ alu_225))) < 0);
                    ctx.R2 = alu_225;
                    uint alu_218 = ctx.R2, alu_219 = ctx.R3, alu_226 = alu_218 | alu_219;
                    ctx.N = ((int)alu_226) < 0; ctx.Z = (alu_226) == 0;
                    ctx.R2 = alu_226;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x02016E58, true);
                        goto resume_02016E58;
                    }
                }
            resume_02016E4C:
                Scheduler.Cycles += 2L + FetchCycles(0x02016E40, 6, true);
                // R0 was overwritten by the mask, so the result is reloaded from the saved
                // argument copies.
                ctx.R0 = Word(ctx.R13 + 16);
                ctx.R1 = Word(ctx.R13 + 20);
                {
                    uint r13_20 = ctx.R13;
                    uint r13_22 = r13_20;
                    // Pops R4–R6, then the saved link register into R3, then drops the 16-byte
                    // argument area, restoring SP to its entry value.
                    ctx.R4 = Memory.Read32(r13_22);
                    ctx.R5 = Memory.Read32(r13_22 + (uint)4);
                    ctx.R6 = Memory.Read32(r13_22 + (uint)8);
                    Scheduler.Cycles -= SequentialSaving(r13_22, 3, false);
                    ctx.R13 = r13_20 + (uint)12;
                }
                uint r13_23 = ctx.R13;
                uint r13_25 = r13_23;
                ctx.R3 = Memory.Read32(r13_25);
                uint r3_0 = ctx.R3;
                ctx.R13 = r13_23 + (uint)4;
                ctx.R13 = ctx.R13 + (uint)16;
                Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
                // If the return address differs from lr, it is resolved here. Known labels in this
                // routine are jumped to, other addresses inside its range throw JumpError, and
                // anything outside runs through IndirectJump and TailJump.
                if ((ctx.R3 & ~(uint)1) != lr)
                {
                    uint target_0 = ctx.R3 & ~(uint)1;
                    if (target_0 == 0x02016E4C) goto resume_02016E4C;
                    if (target_0 == 0x02016E58) goto resume_02016E58;
                    if (target_0 == 0x02016E78) goto resume_02016E78;
                    if (target_0 - 0x02016E2E < 126) throw JumpError("FUN_02016E2C", 0x02016E56, ctx.R3);
                    uint r14_0 = ctx.R14;
                    IndirectJump(ctx, ctx.R3);
                    TailJump(ctx, r14_0, lr);
                }
                /*bx*/ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r3_0 & 1u) <<5,0xff);return;
            resume_02016E58:
                Scheduler.Cycles += FetchCycles(0x02016E40, 4, true);
                // Compares the masked high word with 1 << 20 (0x00100000); values at or above it
                // skip the call. For example, 0x00080000 falls through.
                ctx.R2 = 1;
                uint alu_229 = ctx.R2, alu_230 = 20; ctx.R2 = alu_229 << (int)alu_230;
                uint alu_231 = ctx.R0, alu_232 = ctx.R2, alu_233 = alu_231 - alu_232;
                ctx.N = ((int)alu_233) < 0; ctx.V = (((int)((alu_231 ^ alu_232) & (alu_231 ^ alu_233))) < 0);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x02016E78, true);
                    goto resume_02016E78;
                }
                Scheduler.Cycles += FetchCycles(0x02016E60, 6, true);
                // The original words go to FUN_020178B8 in R0/R1 with R2 = 0 and R3 = 0x43500000.
                // R14 holds the resume address with bit 0 set.
                ctx.R0 = Word(ctx.R13 + 16);
                ctx.R1 = Word(ctx.R13 + 20);
                Scheduler.Cycles += ReadWordCycles(0x02016EA0);
                ctx.R3 = 0x43500000;
                uint alu_234 = ctx.R4, alu_235 = 0, alu_236 = alu_234 + alu_235;
                ctx.N = ((int)alu_236) < 0; ctx.Z = (alu_236) == 0; ctx.C = alu_236 < alu_234; ctx.V = (((int)((alu_234 ^ alu_236) & (alu_235 ^ alu_236))) < 0);
                ctx.R2 = alu_236;
                Scheduler.Cycles += JumpCycles(0x020178B8, false);
                ctx.R14 = 0x02016E6D;
                PushActiveCall(0x02016E6C);
                Funcs.FUN_020178B8(ctx);
                PopActiveCall();
                // During an unwind, this frame returns at once unless it is the frame being
                // resumed.
                if (IsUnwinding && !TryResumeAt(0x02016E6C)) return;
            resume_02016E6C:
                Scheduler.Cycles += FetchCycles(0x02016E60, 6, true);
                // The returned pair replaces the saved words and R0 becomes its masked high word.
                // The slot is set to 0 - 54 = -54, since R4 was still 0.
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R1;
                uint alu_237 = ctx.R4, alu_238 = 54, alu_239 = alu_237 - alu_238;
                ctx.R4 = alu_239;
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                ctx.R0 = ctx.R0 & ctx.R6;
                Memory.Write32(ctx.R5, ctx.R4);
            resume_02016E78:
                Scheduler.Cycles += 2L + FetchCycles(0x02016E60, 4, true) + FetchCycles(0x02016E80, 12, true);
                // With bit 31 already cleared, the arithmetic shift by 20 yields bits 20–30. For
                // example, 0x40000000 gives 0x400.
                uint alu_216 = ctx.R0, alu_217 = 20; ctx.R2 = (uint)((int)alu_216 >> (int)alu_217);
                Scheduler.Cycles += ReadWordCycles(0x02016EA4);
                ctx.R0 = 0x3FE;
                ctx.R3 = Word(ctx.R5);
                // Adds the field minus 0x3FE to the slot. On the direct path 0x400 gives 0 + 2 =
                // 2; after the call the result is -54 plus the field minus 0x3FE.
                uint alu_240 = ctx.R2, alu_241 = ctx.R0, alu_242 = alu_240 - alu_241; ctx.R2 = alu_242;
                uint alu_243 = ctx.R3, alu_244 = ctx.R2, alu_245 = alu_243 + alu_244;
                ctx.V = (((int)((alu_243 ^ alu_245) & (alu_244 ^ alu_245))) < 0);
                ctx.R2 = alu_245;
                Memory.Write32(ctx.R5, ctx.R2);
                Scheduler.Cycles += ReadWordCycles(0x02016EA8);
                // The high word keeps bit 31 and bits 0–19 and gets 0x3FE in bits 20–30, so
                // 0x40000000 becomes 0x3FE00000.
                ctx.R2 = 0x800FFFFF;
                uint alu_246 = ctx.R0, alu_247 = 20, alu_254 = alu_246 << (int)alu_247; ctx.C = (ctx.R0 & 0x1000) != 0; ctx.R0 = alu_254;
                uint alu_248 = ctx.R1, alu_249 = ctx.R2, alu_250 = alu_248 & alu_249;
                ctx.R1 = alu_250;
                uint alu_251 = ctx.R1, alu_252 = ctx.R0, alu_253 = alu_251 | alu_252;
                ctx.N = ((int)alu_253) < 0; ctx.Z = (alu_253) == 0;
                ctx.R1 = alu_253;
                // R0 is the saved low word; the new high word is also stored at SP+20, though R1
                // already carries it as the result.
                uint alu_214 = ctx.R13, alu_215 = 16; ctx.R0 = Word(alu_214 + alu_215);
                uint alu_210 = ctx.R13, alu_211 = 20; Memory.Write32(alu_210 + alu_211, ctx.R1);
                uint r13_161 = ctx.R13;
                uint r13_163 = r13_161;
                // Same epilogue as the unchanged-return path: restore R4–R6, take the return
                // address into R3 and release both stack areas.
                ctx.R4 = Memory.Read32(r13_163);
                ctx.R5 = Memory.Read32(r13_163 + (uint)4);
                ctx.R6 = Memory.Read32(r13_163 + (uint)8);
                Scheduler.Cycles -= SequentialSaving(r13_163, 3, false);
                ctx.R13 = r13_161 + (uint)12;
                uint r13_164 = ctx.R13;
                uint r13_166 = r13_164;
                ctx.R3 = Memory.Read32(r13_166);
                uint r3_1 = ctx.R3;
                ctx.R13 = r13_164 + (uint)4;
                ctx.R13 = ctx.R13 + (uint)16;
                Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0u);
                if ((ctx.R3 & ~(uint)1) == lr)
                {
                    /*bx*/ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r3_1 & 1u) <<5,0xff);return;
                }
                // A mismatched return address is dispatched with the same rules as the earlier
                // exit.
                uint target_1 = ctx.R3 & ~(uint)1;
                if (target_1 == 0x02016E4C) goto resume_02016E4C;
                if (target_1 == 0x02016E58) goto resume_02016E58;
                if (target_1 == 0x02016E78) goto resume_02016E78;
                if (target_1 - 0x02016E2E < 126) throw JumpError("FUN_02016E2C", 0x02016E96, ctx.R3);
                uint r14_1 = ctx.R14;
                IndirectJump(ctx, ctx.R3);
                TailJump(ctx, r14_1, lr);
                /*bx*/ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r3_1 & 1u) <<5,0xff);
            }
        }
    }
}
