/*
 * Runs the ARM9 Thumb routine at 0x0202DA64 against the shared register context, memory and cycle
 * scheduler. It fills a record whose address arrives in r0: a literal-pool word at +0, r1 at +4,
 * r3-4 at +8, a capped length at +0xC, the result of 0x2026998 at +0x10, r2 at +0x14, and four
 * bytes at +0x18 via 0x202E19C. It then tests bits 4-7 of the word at +0x18 to call 0x20051FC
 * (value 0x30), 0x2005210 (value 0x10) or neither. It returns the record address in r0. Resume
 * checks after each call let an unwinding callee re-enter at a labelled point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Original Address: 0x0202DA64 */
        public static void FUN_0202DA64(RecompContext ctx)
        {
            // The decimal constants passed to Recomp are the guest addresses in decimal; 33741412
            // is 0x0202DA64, and each resume value below is the address of the label it jumps to.
            Recomp.NoteEntry(33741412U);
            // Caller's return address with the Thumb bit cleared, kept so the final pop can tell a
            // plain return from any other branch.
            uint t2 = ctx.R14 & ~1u;
            // When resuming, the entry cycle charge and event check are skipped and control goes
            // straight to the matching label, mostly the instruction right after a bl.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33741438U)) goto L_0202da7e;
                if (Recomp.TakePendingResume(33741454U)) goto L_0202da8e;
                if (Recomp.TakePendingResume(33741460U)) goto L_0202da94;
                if (Recomp.TakePendingResume(33741480U)) goto L_0202daa8;
                if (Recomp.TakePendingResume(33741488U)) goto L_0202dab0;
                if (Recomp.TakePendingResume(33741492U)) goto L_0202dab4;
                if (Recomp.TakePendingResume(33741506U)) goto L_0202dac2;
                if (Recomp.TakePendingResume(33741508U)) goto L_0202dac4;
                if (Recomp.TakePendingResume(33741522U)) goto L_0202dad2;
            }
            // Fetch cost is charged per aligned region the instructions sit in; here 13
            // instructions are counted from the region at 0x0202DA60.
            Scheduler.Cycles += CPUTiming.FetchCycles(33741408U, 13, true);
            Recomp.NoteBlock(ctx, 33741412U);
            // Pending scheduler events are serviced before any guest instruction of this block
            // runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33741412U);
        L_0202da64:
            // push {r4, r5, r6, r14}
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 0x4, ctx.R14);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 0x8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 0xC, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 - 0x10, ctx.R4);
            // The four sequential stores are cheaper than four separate ones, so the saving is
            // subtracted after the writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x10, 4, true);
            ctx.R13 = ctx.R13 - 0x10;
            // mov r5,r0
            ctx.R5 = ctx.R0;
            // Charges the read of the literal word at 0x0202DAD8; its value is then placed in r0
            // directly rather than loaded from memory.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33741528U);
            // ldr r0,[pc + 0x6c] (0x202dad8)
            ctx.R0 = 34582420U;
            // str r1,[r5 + 0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x4, ctx.R1);
            // str r0,[r5]
            NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            // mov r0,r1
            ctx.R0 = ctx.R1;
            // mov r1,r5
            ctx.R1 = ctx.R5;
            // mov r4,r2
            ctx.R4 = ctx.R2;
            // add r1,#0x18
            ctx.R1 = ctx.R1 + 0x18;
            // mov r2,#0x4
            ctx.R2 = 0x4;
            // Thumb flag-setting move r6 = r3, done as an add of zero; C and V always end up clear
            // and r6 holds the caller's r3 for the +8 and +0xC fields.
            uint gc = ctx.R3, ge = 0x0U, gf = gc + ge;
            ctx.N = (int)gf < 0;
            ctx.Z = gf == 0;
            ctx.C = gf < gc;
            ctx.V = (int)((gc ^ gf) & (ge ^ gf)) < 0;
            ctx.R6 = gf;
            // bl 0x202e19c
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260U, true);
            // Return address for the bl has bit 0 set so the callee returns in Thumb state.
            ctx.R14 = 33741439U;
            Recomp.PushActiveCall(33741438U);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame only continues when TryResumeAt accepts
            // this return point; otherwise it returns immediately.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741438U))
                return;
        // Resume target after 0x202E19C; the copy call has been made and the remaining header
        // fields are written next.
        L_0202da7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741408U, 1, true) + CPUTiming.FetchCycles(33741440U, 6, true);
            // mov r1,#0x32
            ctx.R1 = 50U;
            // sub r0,r6,#0x4
            ctx.R0 = ctx.R6 - 0x4;
            // lsl r1,r1,#0xa
            ctx.R1 = ctx.R1 << 0xa;
            // str r4,[r5 + 0x14]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x14, ctx.R4);
            // str r0,[r5 + 0x8]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x8, ctx.R0);
            // Signed compare of r3-4 against 0x32 << 10 = 51200; blt takes N != V, so values below
            // 51200 are stored unchanged.
            uint hh = ctx.R0, hi = ctx.R1, hj = hh - hi;
            ctx.N = (int)hj < 0;
            ctx.Z = hj == 0;
            ctx.C = hh >= hi;
            ctx.V = (int)((hh ^ hi) & (hh ^ hj)) < 0;
            // cmp r0,r1
            // blt 0x202da8e
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741454U, true);
                goto L_0202da8e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33741440U, 1, true);
            // Reached only when r3-4 is at least 51200 signed, replacing it with 51200; e.g. r3 =
            // 65536 gives 65532, which becomes 51200, while r3 = 1000 stores 996 at +0xC.
            uint hk = ctx.R1, hl = 0x0U, hm = hk + hl;
            ctx.N = (int)hm < 0;
            ctx.Z = hm == 0;
            ctx.C = hm < hk;
            ctx.V = (int)((hk ^ hm) & (hl ^ hm)) < 0;
            ctx.R0 = hm;
        L_0202da8e:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741440U, 3, true);
            // str r0,[r5 + 0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0xc, ctx.R0);
            // bl 0x2026998
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
            // The value 0x2026998 returns in r0 is what gets written to +0x10 at the next label.
            ctx.R14 = 33741461U;
            Recomp.PushActiveCall(33741460U);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741460U))
                return;
        L_0202da94:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741440U, 6, true);
            // str r0,[r5 + 0x10]
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x10, ctx.R0);
            // ldr r1,[r5 + 0x18]
            ctx.R1 = Loads.Word(ctx.R5 + 0x18);
            // mov r0,#0xf0
            ctx.R0 = 0xf0;
            // and r0,r1
            ctx.R0 = ctx.R0 & ctx.R1;
            // r0 holds only bits 4-7 of the word at +0x18, so it is one of 0x00, 0x10, ..., 0xF0;
            // greater than 0x20 goes to the 0x30 test.
            uint hn = ctx.R0, ho = 0x20U, hp = hn - ho;
            ctx.N = (int)hp < 0;
            ctx.Z = hp == 0;
            ctx.V = (int)((hn ^ ho) & (hn ^ hp)) < 0;
            // cmp r0,#0x20
            // bgt 0x202daa8
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741480U, true);
                goto L_0202daa8;
            }
            // Not greater than 0x20 and not less means exactly 0x20, which skips both calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 1, true);
            // bge 0x202dad2
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741522U, true);
                goto L_0202dad2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 2, true);
            // Only Z is needed because the sole consumer is beq; 0x10 calls 0x2005210, and 0x00
            // falls through to the exit.
            uint hq = ctx.R0, hr = 0x10U, hs = hq - hr;
            ctx.Z = hs == 0;
            // cmp r0,#0x10
            // beq 0x202dac4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741508U, true);
                goto L_0202dac4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 1, true);
            // b 0x202dad2
            Scheduler.Cycles += CPUTiming.JumpCycles(33741522U, true);
            goto L_0202dad2;
        L_0202daa8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 2, true);
            // Above 0x30 exits; exactly 0x30 calls 0x20051FC; 0x20 cannot reach here, so the
            // remaining fall-through exits.
            uint ht = ctx.R0, hu = 0x30U, hv = ht - hu;
            ctx.N = (int)hv < 0;
            ctx.Z = hv == 0;
            ctx.V = (int)((ht ^ hu) & (ht ^ hv)) < 0;
            // cmp r0,#0x30
            // bgt 0x202dab0
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741488U, true);
                goto L_0202dab0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 1, true);
            // beq 0x202dab4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33741492U, true);
                goto L_0202dab4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 1, true);
            // b 0x202dad2
            Scheduler.Cycles += CPUTiming.JumpCycles(33741522U, true);
            goto L_0202dad2;
        // Values 0x40 through 0xF0 land here and only branch to the common exit.
        L_0202dab0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 2, true);
            // b 0x202dad2
            Scheduler.Cycles += CPUTiming.JumpCycles(33741522U, true);
            goto L_0202dad2;
        L_0202dab4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741472U, 6, true) + CPUTiming.FetchCycles(33741504U, 1, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            // mov r2,r5
            ctx.R2 = ctx.R5;
            // ldr r1,[r5 + 0x14]
            ctx.R1 = Loads.Word(ctx.R5 + 0x14);
            // add r0,#0x1c
            ctx.R0 = ctx.R0 + 0x1c;
            // Arguments for 0x20051FC: r0 = record+0x1C, r1 = the r2 value saved at +0x14, r2 =
            // record+0x18; the add sets flags as Thumb add does.
            uint hw = ctx.R2, hx = 0x18U, hy = hw + hx;
            ctx.N = (int)hy < 0;
            ctx.Z = hy == 0;
            ctx.C = hy < hw;
            ctx.V = (int)((hw ^ hy) & (hx ^ hy)) < 0;
            // add r2,#0x18
            ctx.R2 = hy;
            // bl 0x20051fc
            Scheduler.Cycles += CPUTiming.JumpCycles(33575420U, true);
            ctx.R14 = 33741507U;
            Recomp.PushActiveCall(33741506U);
            Funcs.FUN_020051FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741506U))
                return;
        // Resume point after 0x20051FC; its result is ignored and the shared exit follows.
        L_0202dac2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741504U, 1, true);
            // b 0x202dad2
            Scheduler.Cycles += CPUTiming.JumpCycles(33741522U, true);
            goto L_0202dad2;
        L_0202dac4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33741504U, 7, true);
            // mov r0,r5
            ctx.R0 = ctx.R5;
            // mov r2,r5
            ctx.R2 = ctx.R5;
            // ldr r1,[r5 + 0x14]
            ctx.R1 = Loads.Word(ctx.R5 + 0x14);
            // add r0,#0x1c
            ctx.R0 = ctx.R0 + 0x1c;
            // Same argument setup as the 0x30 case, but passed to 0x2005210.
            uint hz = ctx.R2, ia = 0x18U, ib = hz + ia;
            ctx.N = (int)ib < 0;
            ctx.Z = ib == 0;
            ctx.C = ib < hz;
            ctx.V = (int)((hz ^ ib) & (ia ^ ib)) < 0;
            // add r2,#0x18
            ctx.R2 = ib;
            // bl 0x2005210
            Scheduler.Cycles += CPUTiming.JumpCycles(33575440U, true);
            ctx.R14 = 33741523U;
            Recomp.PushActiveCall(33741522U);
            Funcs.FUN_02005210(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741522U))
                return;
        // Common exit, charged one extra cycle; r0 is set from r5 so the record address is
        // returned.
        L_0202dad2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33741504U, 2, true);
            // mov r0,r5
            uint ic = ctx.R5, ie = 0x0U, ig = ic + ie;
            ctx.N = (int)ig < 0;
            ctx.Z = ig == 0;
            ctx.C = ig < ic;
            ctx.V = (int)((ic ^ ig) & (ie ^ ig)) < 0;
            ctx.R0 = ig;
            // pop {r4, r5, r6, r14}
            uint ih = ctx.R13;
            uint ii = ih;
            // Restores r4-r6 from the stack; the saved lr becomes the branch target pc.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ii);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ii + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ii + 0x8);
            uint pc = NTRModern.ARM9.Memory.Read32(ii + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ii, 4, false);
            ctx.R13 = ih + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
            // The normal case: the popped address matches the caller's return, so only the Thumb
            // state in CPSR is updated.
            if ((pc & ~1u) == t2) goto L_0202dad6;
            uint ip = pc & ~1u;
            // A popped address equal to an internal branch target continues inside this routine
            // instead of leaving it.
            if (ip <= 0x202dab0) { switch (ip) {
                case 0x202da8e: goto L_0202da8e;
                case 0x202daa8: goto L_0202daa8;
                case 0x202dab0: goto L_0202dab0;
            } } else { switch (ip) {
                case 0x202dab4: goto L_0202dab4;
                case 0x202dac4: goto L_0202dac4;
            } }
            if (ip == 0x202dad2) goto L_0202dad2;
            // Any other address within 0x202DA66..0x202DADB is not a valid target and raises a
            // jump error; lower addresses wrap to large unsigned values and pass.
            if ((pc & ~1u) - 0x202da66 < 118) throw Recomp.JumpError("FUN_0202DA64", 0x202DAD4U, pc);
            uint t1 = ctx.R14;
            // Addresses outside the routine run through the indirect-jump machinery, then TailJump
            // reconciles the lr value read here with the original caller's return.
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, t1, t2);
        // Copies bit 0 of the target into CPSR bit 5 (the Thumb flag), so an even return address
        // leaves Thumb state.
        L_0202dad6:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 0x1u) << 5), 0xff);
        }
    }
}
