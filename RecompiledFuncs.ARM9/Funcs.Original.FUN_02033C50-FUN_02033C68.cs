/*
 * Emulates three Thumb routines on a RecompContext, charging CPU cycles to the Scheduler as blocks
 * run and handling due events at block heads. FUN_02033C50 walks 4-byte entries, counting an index
 * in R3 up to a signed limit in R1. It returns the sign-extended byte at the entry whose index
 * equals R2, or 0, and static_0_02033C5E enters that walk at its bound check. FUN_02033C68 gets a
 * stride and count through FUN_02026E04, calls a function fetched through each element, then calls
 * FUN_02026CE8. Each ends with an emulated bx that returns directly when the target matches the
 * entry link.
 */
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Control — drops the normal return on the body's final bx.
        // Entry: 0x02033C50, Size 0x16, SP -0
        public static void FUN_02033C50(RecompContext ctx) {
            // R0 is the walk address, R3 the starting index, R2 the wanted index and R1 the
            // exclusive signed limit. Example: R3=0, R2=2, R1=5 passes through resume_0 twice (R3
            // becomes 1 then 2, R0 becomes base+4 then base+8) and returns the signed byte at
            // base+8. With R2=7 the walk stops when R3 reaches 5 and returns 0. R3 is compared
            // with R2 before the bound is checked, so the first entry is tested even if R3 already
            // is at or past R1.
            Recomp.NoteEntry(0x02033c50);
            uint stableRet = ctx.R14 & ~1u; // target of a normal-return final `bx`
            // A pending resume at 0x02033c5a skips the first compare and continues in the loop
            // body.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02033c5a)) goto resume_0;
        entry_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C40, 2, true);
            Recomp.NoteBlock(ctx, 0x02033c50);
            // The event check sits at the block head, so it runs again on every loop pass back to
            // entry_0.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033c50);
            {
                uint tmpa = ctx.R3;
                uint tmpb = ctx.R2;
                // Emulated cmp r3, r2: only Z drives the branch below, and C is set when no borrow
                // occurs, as in ARM subtraction.
                uint tmpc = tmpa - tmpb;
                ctx.Z = tmpc == 0;
                ctx.C = tmpa >= tmpb;
                ctx.V = ((tmpa ^ tmpb) & (tmpa ^ tmpc)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033C5A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C40, 3, true);
                {
                    // Index matched: R1 is cleared with flags so the byte load reads exactly at
                    // R0, and the byte is sign-extended into R0 as the result.
                    var res = 0x00000000u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R1 = res;
                }
                { ctx.R0 = (uint)(sbyte)Read8(ctx.R0 + ctx.R1); }
                { uint tgt = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0); 
                      // For a target other than the entry link, 0x02033C5A re-enters the loop. Any
                      // other address inside the routine throws. Outside addresses go through
                      // IndirectJump, and then TailJump is given the forwarded and entry links.
                      if ((tgt & ~1u) != stableRet) {
                          if ((tgt & ~1u) == 0x02033C5A) goto resume_0;
                          if ((tgt & ~1u) >= 0x02033C52 && (tgt & ~1u) <= 0x02033C65) throw Recomp.JumpError("FUN_02033C50", 0x02033C58, tgt);
                          {
                              uint fwdRet = ctx.R14;
                              Recomp.IndirectJump(ctx, tgt);
                              Recomp.TailJump(ctx, fwdRet, stableRet);
                          }
                      }
                      {
                          // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, so an
                          // odd link leaves Thumb state set.
                          uint __cpsr = ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5;
                          ctx.WriteCPSR(__cpsr, 0xffu);
                      }
                      return;
                }
            }
        // Loop body: advance the index by one and the address by one 4-byte entry, then keep going
        // while R3 < R1.
        resume_0: while (true) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C40, 3, true) + CPUTiming.FetchCycles(0x2033C60, 1, true);
            { ctx.R3 = ctx.R3 + 0x00000001; }
            { ctx.R0 = ctx.R0 + 4; }
            {
                uint tmpa = ctx.R3;
                uint tmpb = ctx.R1;
                uint tmpc = tmpa - tmpb;
                ctx.N = (int)tmpc < 0;
                ctx.C = tmpa >= tmpb;
                ctx.V = ((tmpa ^ tmpb) & (tmpa ^ tmpc)) >> 31 != 0;
            }
            // N != V after the subtract is ARM signed less-than. For example, R3=-1 and R1=0 give
            // N=1 and V=0, so the loop continues.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033C50, true);
                goto entry_0;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C60, 2, true);
                {
                    // Bound reached without a match, so the result in R0 is 0.
                    var res = 0x00000000u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R0 = res;
                }
                { uint tgt = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0); 
                      if ((tgt & ~1u) != stableRet) {
                          // continue restarts the while body, the same place goto resume_0 reaches
                          // in the first return path.
                          if ((tgt & ~1u) == 0x02033C5A) continue;
                          if ((tgt & ~1u) >= 0x02033C52 && (tgt & ~1u) <= 0x02033C65) throw Recomp.JumpError("FUN_02033C50", 0x02033C64, tgt);
                          {
                              uint fwdRet = ctx.R14;
                              Recomp.IndirectJump(ctx, tgt);
                              Recomp.TailJump(ctx, fwdRet, stableRet);
                          }
                      }
                      {
                          uint __cpsr = ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5;
                          ctx.WriteCPSR(__cpsr, 0xffu);
                      }
                      return;
                }
            }
            }
        }

        // Control — drops the normal return on the body's final bx.
        // Entry: 0x02033C5E, Size 0x8, SP -0
        public static void static_0_02033C5E(RecompContext ctx) {
            // Starts at the bound check, past the index and address increments, so the caller's R3
            // and R0 are compared and used unchanged.
            Recomp.NoteEntry(0x02033c5e);
            uint stableRet = ctx.R14 & ~1u; // target of a normal-return final `bx`
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C40, 1, true) + CPUTiming.FetchCycles(0x2033C60, 1, true);
            Recomp.NoteBlock(ctx, 0x02033c5e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033c5e);
            {
                uint tmpa = ctx.R3;
                uint tmpb = ctx.R1;
                uint tmpc = tmpa - tmpb;
                ctx.N = (int)tmpc < 0;
                ctx.Z = tmpc == 0;
                ctx.C = tmpa >= tmpb;
                ctx.V = ((tmpa ^ tmpb) & (tmpa ^ tmpc)) >> 31 != 0;
            }
            // Still below the limit: rather than looping here, control goes to Funcs.FUN_02033C50,
            // which rechecks R3 against R2. TailJump then gets the link saved before that call and
            // this entry's link.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033C50, true);
                {
                    uint fwdRet = ctx.R14;
                    Funcs.FUN_02033C50(ctx);
                    Recomp.TailJump(ctx, fwdRet, stableRet);
                    return;
                }
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C60, 2, true);
                {
                    var res = 0x00000000u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R0 = res;
                }
                { uint tgt = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0); 
                      if ((tgt & ~1u) != stableRet) {
                          // Only the tail from 0x02033C60 lies inside this entry, so only targets
                          // in that range throw.
                          if ((tgt & ~1u) >= 0x02033C60 && (tgt & ~1u) <= 0x02033C65) throw Recomp.JumpError("static_0_02033C5E", 0x02033C64, tgt);
                          {
                              uint fwdRet = ctx.R14;
                              Recomp.IndirectJump(ctx, tgt);
                              Recomp.TailJump(ctx, fwdRet, stableRet);
                          }
                      }
                      {
                          uint __cpsr = ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5;
                          ctx.WriteCPSR(__cpsr, 0xffu);
                      }
                      return;
                }
            }
        }

        // Control — drops the normal return on the body's final bx.
        // Entry: 0x02033C68, Size 0x28, SP -24
        public static void FUN_02033C68(RecompContext ctx) {
            // R0 is an element base that is also passed to FUN_02026E04, whose R0 result points to
            // two words: a stride and then a count. Starting at the base and stepping by the
            // stride, each element is passed in R0 to the function whose address is the word that
            // the element's first word points to. Example: base 0x100, stride 0x10 and count 3
            // give calls for 0x100, 0x110 and 0x120. A count of 0 makes no calls.
            Recomp.NoteEntry(0x02033c68);
            uint stableRet = ctx.R14 & ~1u; // target of a normal-return final `bx`
            // Each address is a call return point or a loop label, and jumping to its label skips
            // the register push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02033c70)) goto resume_0;
                if (Recomp.TakePendingResume(0x02033c78)) goto resume_1;
                if (Recomp.TakePendingResume(0x02033c80)) goto resume_2;
                if (Recomp.TakePendingResume(0x02033c84)) goto resume_3;
                if (Recomp.TakePendingResume(0x02033c8e)) goto resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C60, 4, true);
            Recomp.NoteBlock(ctx, 0x02033c68);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033c68);
            {
                // Pushes R3–R7 and the link as six words with the lowest register lowest, then
                // lowers SP by 24. The link slot at offset 20 later supplies the return target.
                var Block = ctx.R13 - 0x00000018;
                Write32(Block, ctx.R3);
                Write32(Block + 4, ctx.R4);
                Write32(Block + 8, ctx.R5);
                Write32(Block + 12, ctx.R6);
                Write32(Block + 16, ctx.R7);
                Write32(Block + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(Block, 6, true);
                ctx.R13 = ctx.R13 - 0x00000018;
            }
            {
                // adds r7, r0, #0 keeps the base in R7. Adding zero always leaves C and V clear.
                uint tmpa = ctx.R0;
                uint tmpb = 0x00000000u;
                uint tmpc = tmpa + tmpb;
                ctx.N = (int)tmpc < 0;
                ctx.Z = tmpc == 0;
                ctx.C = tmpc < tmpa;
                ctx.V = ((tmpa ^ tmpc) & (tmpb ^ tmpc)) >> 31 != 0;
                ctx.R7 = tmpc;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
            // The link has bit 0 set to mark a Thumb return. If the callee leaves an unwind that
            // cannot resume at 0x02033c70, the routine returns at once.
            ctx.R14 = 0x02033C71;
            Recomp.PushActiveCall(0x02033c70);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033c70)) return;
        resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C60, 4, true);
            { ctx.R4 = ctx.R7; }
            { ctx.R6 = Word(ctx.R0); }
            { ctx.R5 = Word(ctx.R0 + 0x00000004); }
            // The count is tested before the first pass, so a zero count skips the loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2033C84, true);
            goto resume_3;
        resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C60, 4, true);
            // R0 becomes the current element. Its first word is loaded and dereferenced again to
            // get the target that LookupFunc resolves.
            Recomp.NoteBlock(ctx, 0x02033c78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02033c78);
            {
                uint tmpa = ctx.R4;
                uint tmpb = 0x00000000u;
                uint tmpc = tmpa + tmpb;
                ctx.N = (int)tmpc < 0;
                ctx.Z = tmpc == 0;
                ctx.C = tmpc < tmpa;
                ctx.V = ((tmpa ^ tmpc) & (tmpb ^ tmpc)) >> 31 != 0;
                ctx.R0 = tmpc;
            }
            { ctx.R1 = Word(ctx.R0); }
            { ctx.R1 = Word(ctx.R1); }
            {
                uint tgt = ctx.R1;
                ctx.R14 = 0x02033C81;
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
                ctx.R14 = 0x02033C81;
                Recomp.LookupFunc(tgt)(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033c80)) return;
        // After each call, the element address advances by the stride and the count drops by one.
        resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C80, 2, true);
            { ctx.R4 = ctx.R4 + ctx.R6; }
            { ctx.R5 = ctx.R5 - 0x00000001; }
        resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C80, 2, true);
            {
                // Only Z is tested, so the loop runs until the count is exactly zero.
                var tmp = ctx.R5;
                ctx.Z = tmp == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033C78, true);
                goto resume_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2033C80, 3, true);
            {
                // The original base goes back into R0 for FUN_02026CE8.
                uint tmpa = ctx.R7;
                uint tmpb = 0x00000000u;
                uint tmpc = tmpa + tmpb;
                ctx.N = (int)tmpc < 0;
                ctx.Z = tmpc == 0;
                ctx.C = tmpc < tmpa;
                ctx.V = ((tmpa ^ tmpc) & (tmpb ^ tmpc)) >> 31 != 0;
                ctx.R0 = tmpc;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
            ctx.R14 = 0x02033c8f;
            Recomp.PushActiveCall(0x02033c8e);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02033c8e)) return;
        resume_4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2033C80, 1, true);
            {
                // Pops R3–R7 and takes the saved link at offset 20 as the return target, raising
                // SP by 24.
                var Block = ctx.R13;
                ctx.R3 = Read32(Block);
                ctx.R4 = Read32(Block + 4);
                ctx.R5 = Read32(Block + 8);
                ctx.R6 = Read32(Block + 12);
                ctx.R7 = Read32(Block + 16);
                var tmp = Read32(Block + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(Block, 6, false);
                ctx.R13 = ctx.R13 + 0x00000018;
                { uint tgt = tmp; Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0); 
                      if ((tgt & ~1u) != stableRet) {
                          // A popped target inside the routine resumes at a loop label. Other
                          // inner addresses throw, and outside ones are dispatched indirectly.
                          if ((tgt & ~1u) == 0x02033C78) goto resume_1;
                          if ((tgt & ~1u) == 0x02033C80) goto resume_2;
                          if ((tgt & ~1u) == 0x02033C84) goto resume_3;
                          if ((tgt & ~1u) >= 0x02033C6A && (tgt & ~1u) <= 0x02033C8F) throw Recomp.JumpError("FUN_02033C68", 0x02033C8E, tgt);
                          {
                              uint fwdRet = ctx.R14;
                              Recomp.IndirectJump(ctx, tgt);
                              Recomp.TailJump(ctx, fwdRet, stableRet);
                          }
                      }
                      {
                          uint __cpsr = ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5;
                          ctx.WriteCPSR(__cpsr, 0xffu);
                      }
                      return;
                }
            }
        }
    }
}
