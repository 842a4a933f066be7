/*
 * Runs a Thumb routine translated into C#. It saves r4–r7 and lr, reserves a 36-byte frame, and
 * keeps the incoming r0, r3 and the first stack argument. It calls FUN_02005DDC with a pointer to
 * the words at sp+8 and sp+12, and copies those words to sp+16. If r1 is zero it returns 0.
 * Otherwise it calls FUN_02005DEC repeatedly with r1, a record buffer at sp+24 and sp+16; for each
 * record whose byte is 1 and whose halfword matches r2 it calls FUN_02021154, returns 0 as soon as
 * that gives 0, and returns 1 once FUN_02005DEC gives 0.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Arguments arrive in ctx.R0–R3 plus one word on the stack. The result is left in
            /// ctx.R0 as 0 or 1, and every return path restores R4–R7 and adds back the 56 bytes
            /// taken from the stack pointer.
            /// </summary>
            public static void FUN_020211E4(RecompContext ctx) {
                uint r11;
                Recomp.NoteEntry(0x020211E4U);
                // Entry return address with the Thumb bit cleared, kept so each exit can tell
                // whether the popped lr is still the caller's.
                var lr = ctx.R14 & ~1U;
                // A pending resume skips the prologue and jumps straight to the label that follows
                // a call or starts a loop block. This only works because the frame and registers
                // are still in memory and ctx.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020211F8U)) goto L0;
                    if (Recomp.TakePendingResume(0x0202120AU)) goto L1;
                    if (Recomp.TakePendingResume(0x02021214U)) goto L2;
                    if (Recomp.TakePendingResume(0x0202121AU)) goto L3;
                    if (Recomp.TakePendingResume(0x02021232U)) goto L4;
                    if (Recomp.TakePendingResume(0x0202123CU)) goto L5;
                    if (Recomp.TakePendingResume(0x02021246U)) goto L6;
                    if (Recomp.TakePendingResume(0x0202124AU)) goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020211E0U,10,true);
                Recomp.NoteBlock(ctx,0x020211E4U);
                // Scheduler events run only once the cycle count reaches the next event, before
                // any register or stack work in this block.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx,0x020211E4U);
                }
                // Pushes R4, R5, R6, R7 and LR, in that order, into the 20 bytes below the entry
                // stack pointer; the exits pop them from the same offsets.
                var r12 = ctx.R13;
                var r13 = r12 - 20U;
                Memory.Write32(r13,ctx.R4);
                Memory.Write32(r13+ 4U,ctx.R5);
                Memory.Write32(r13+ 8U,ctx.R6);
                Memory.Write32(r13+ 12U,ctx.R7);
                Memory.Write32(r13+ 16U,ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13,5,true);
                ctx.R13 = r12-20;
                // Reserves the 36-byte local frame. Layout: [sp] saved r0, [sp+4] saved r3, sp+8
                // and sp+16 two 8-byte areas, sp+24 the record buffer.
                ctx.R13 = ctx.R13-36;
                Memory.Write32(ctx.R13,ctx.R0);
                ctx.R0 = ctx.R13+8;
                ctx.R5 = ctx.R1;
                {
                    // Thumb flag-setting move of r2 into r6. Adding zero can never carry or
                    // overflow, so C and V always end up false here.
                    uint r2 = (uint)ctx.R2;
                    uint r3 = 0U;
                    uint r4 = r2+r3;
                    ctx.N = (int)r4 < 0; ctx.Z = r4 == 0; ctx.C = r4 < r2; ctx.V = (int)((r2^r4) & (r3^r4)) < 0;
                    ctx.R6 = (uint)r4;
                }
                Memory.Write32(ctx.R13+4,ctx.R3);
                // The entry sp is S, the push makes it S-20 and the frame S-56, so sp+56 is S: the
                // first argument the caller passed on the stack.
                ctx.R7 = Loads.Word(ctx.R13+56);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005DDCU,true);
                // Return address with bit 0 set marks Thumb state; the call is also recorded on
                // the active-call stack so unwinding can resume at 0x020211F8.
                ctx.R14 = 0x020211F9U;
                Recomp.PushActiveCall(0x020211F8U);
                Funcs.FUN_02005DDC(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues here only if this call site is the resume
                // target; otherwise the whole function returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020211F8U)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020211E0U,4,true)+CPUTiming.FetchCycles(0x02021200U,2,true);
                ctx.R1 = Loads.Word(ctx.R13+8);
                ctx.R0 = Loads.Word(ctx.R13+12);
                // Copies the two words at sp+8 and sp+12 to sp+16 and sp+20; FUN_02005DEC later
                // gets the pointer to this copy, not to the original.
                Memory.Write32(ctx.R13+16,ctx.R1);
                Memory.Write32(ctx.R13+20,ctx.R0);
                {
                    uint r4 = (uint)ctx.R5;
                    uint r5 = 0U;
                    uint r6 = r4-r5;
                    ctx.Z = r6 == 0; ctx.C = r4 >= r5; ctx.V = (int)((r4^r5) & (r4^r6)) < 0;
                }
                // A zero r1 takes the else branch and returns 0 without calling FUN_02005DEC at
                // all.
                if(!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202120AU,true);
                } else {
                    Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x02021200U,3,true);
                    ctx.R13 = ctx.R13+36;
                    // Sets R0 to 0 with Z set and N clear, matching a flag-setting move of zero.
                    ctx.R0 = 0U; ctx.N = (int)0 < 0; ctx.Z = true;
                    var r5 = ctx.R13;
                    var r6 = r5;
                    ctx.R4 = Memory.Read32(r6);
                    ctx.R5 = Memory.Read32(r6+4);
                    ctx.R6 = Memory.Read32(r6+8);
                    ctx.R7 = Memory.Read32(r6+12);
                    var r7 = Memory.Read32(r6+16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r6,5,false);
                    ctx.R13 = r5+20;
                    // The popped return address may have bit 0 clear; the jump cost and the CPSR T
                    // bit below both follow that bit.
                    Scheduler.Cycles += CPUTiming.JumpCycles(r7,(r7&1) != 0);
                    // If the popped address differs from the entry lr, it is dispatched to a known
                    // block label in this function. Any other address in 0x020211E6–0x0202124F
                    // throws, e.g. 0x02021200 − 0x020211E6 = 0x1A < 0x6A. Addresses outside that
                    // range are jumped to indirectly, then handed back through TailJump with the
                    // saved R14 and entry lr.
                    if ((r7&~1U) != (uint)lr) {
                        switch (r7 & ~1U) {
                            case 0x0202120AU: goto L1;
                            case 0x0202121AU: goto L3;
                            case 0x0202123CU: goto L5;
                            case 0x0202124AU: goto L7;
                        }
                        if(((r7&~1U)-0x020211E6U) < 0x6AU) throw Recomp.JumpError("FUN_020211E4", 0x02021208U, r7);
                        var r8 = ctx.R14;
                        Recomp.IndirectJump(ctx,r7);
                        Recomp.TailJump(ctx,r8,lr);
                    }
                    // Bit 5 of CPSR is set from bit 0 of the return address, so the instruction set
                    // state follows the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~32U) | ((r7 & 1) << 5), 255);
                    return;
                }
                // Loop setup: calls FUN_02005DEC with r0 = the r1 argument (kept in r5), r1 =
                // sp+24 and r2 = sp+16.
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021200U,5,true);
                {
                    uint r6 = (uint)ctx.R5;
                    uint r7 = 0U;
                    uint r8 = r6+r7;
                    ctx.N = (int)r8 < 0; ctx.Z = r8 == 0; ctx.C = r8 < r6; ctx.V = (int)((r6^r8) & (r7^r8)) < 0;
                    ctx.R0 = (uint)r8;
                }
                ctx.R1 = ctx.R13+24;
                ctx.R2 = ctx.R13+16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005DECU,true);
                ctx.R14 = 0x02021215U;
                Recomp.PushActiveCall(0x02021214U);
                Funcs.FUN_02005DEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021214U)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021200U,2,true);
                {
                    uint r7 = (uint)ctx.R0;
                    uint r8 = 0U;
                    uint r9 = r7-r8;
                    ctx.Z = r9 == 0; ctx.C = r7 >= r8; ctx.V = (int)((r7^r8) & (r7^r9)) < 0;
                }
                // A zero result on this first call goes straight to L7 and returns 1.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202124AU,true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021200U,1,true);
                // r4 = sp+8, so the offsets below address the record at sp+24: r4+16 is its byte,
                // r4+18 and r4+20 its halfwords.
                ctx.R4 = ctx.R13+8;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021200U,3,true);
                // Loop head, also reached from L6; scheduler events are checked on every
                // iteration.
                Recomp.NoteBlock(ctx,0x0202121AU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx,0x0202121AU);
                }
                ctx.R0 = Memory.Read8(ctx.R4+16);
                {
                    uint r4 = (uint)ctx.R0;
                    uint r5 = 1U;
                    uint r6 = r4-r5;
                    // Only Z is updated here because the following branch reads only Z; the byte
                    // must equal 1 exactly.
                    ctx.Z = r6 == 0;
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202123CU,true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021220U,3,true);
                ctx.R0 = Loads.Halfword(ctx.R4+20);
                {
                    uint r5 = (uint)ctx.R6;
                    uint r6 = (uint)ctx.R0;
                    uint r7 = r5-r6;
                    // The halfword at sp+28 must equal the r2 argument (kept in r6), otherwise the
                    // record is skipped via L5.
                    ctx.Z = r7 == 0;
                }
                if(!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202123CU,true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021220U,6,true);
                ctx.R1 = Loads.Halfword(ctx.R4+18);
                // FUN_02021154 gets the saved r0, the halfword at sp+26, the saved r3 and the
                // stack argument, in r0–r3 respectively.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R2 = Loads.Word(ctx.R13+4);
                {
                    uint r5 = (uint)ctx.R7;
                    uint r6 = 0U;
                    uint r7 = r5+r6;
                    ctx.N = (int)r7 < 0; ctx.Z = r7 == 0; ctx.C = r7 < r5; ctx.V = (int)((r5^r7) & (r6^r7)) < 0;
                    ctx.R3 = (uint)r7;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021154U,true);
                ctx.R14 = 0x02021233U;
                Recomp.PushActiveCall(0x02021232U);
                Funcs.FUN_02021154(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021232U)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021220U,2,true);
                {
                    uint r8 = (uint)ctx.R0;
                    uint r9 = 0U;
                    uint r10 = r8-r9;
                    ctx.Z = r10 == 0; ctx.C = r8 >= r9; ctx.V = (int)((r8^r9) & (r8^r10)) < 0;
                }
                // A non-zero result moves on to the next record; zero ends the function with
                // return value 0.
                if(!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202123CU,true);
                    goto L5;
                } else {
                    Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x02021220U,3,true);
                    ctx.R13 = ctx.R13+36;
                    ctx.R0 = 0U; ctx.N = (int)0 < 0; ctx.Z = true;
                    var r8 = ctx.R13;
                    var r9 = r8;
                    ctx.R4 = Memory.Read32(r9);
                    ctx.R5 = Memory.Read32(r9+4);
                    ctx.R6 = Memory.Read32(r9+8);
                    ctx.R7 = Memory.Read32(r9+12);
                    var r10 = Memory.Read32(r9+16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r9,5,false);
                    ctx.R13 = r8+20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r10,(r10&1) != 0);
                    if ((r10&~1U) != (uint)lr) {
                        switch (r10 & ~1U) {
                            case 0x0202120AU: goto L1;
                            case 0x0202121AU: goto L3;
                            case 0x0202123CU: goto L5;
                            case 0x0202124AU: goto L7;
                        }
                        if(((r10&~1U)-0x020211E6U) < 0x6AU) throw Recomp.JumpError("FUN_020211E4", 0x0202123AU, r10);
                        r11 = ctx.R14;
                        Recomp.IndirectJump(ctx,r10);
                        Recomp.TailJump(ctx,r11,lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~32U) | ((r10 & 1) << 5), 255);
                    return;
                }
                // Fetches the next record with the same three arguments as the first fetch.
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021220U,2,true)+CPUTiming.FetchCycles(0x02021240U,3,true);
                {
                    uint r9 = (uint)ctx.R5;
                    uint r10 = 0U;
                    r11 = r9+r10;
                    ctx.N = (int)r11 < 0; ctx.Z = r11 == 0; ctx.C = r11 < r9; ctx.V = (int)((r9^r11) & (r10^r11)) < 0;
                    ctx.R0 = (uint)r11;
                }
                ctx.R1 = ctx.R13+24;
                ctx.R2 = ctx.R13+16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005DECU,true);
                ctx.R14 = 0x02021247U;
                Recomp.PushActiveCall(0x02021246U);
                Funcs.FUN_02005DEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021246U)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021240U,2,true);
                {
                    uint r10 = (uint)ctx.R0;
                    r11 = 0U;
                    uint r14 = r10-r11;
                    ctx.Z = r14 == 0; ctx.C = r10 >= r11; ctx.V = (int)((r10^r11) & (r10^r14)) < 0;
                }
                // A non-zero result loops back to L3 to test the new record; zero falls through to
                // return 1.
                if(!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202121AU,true);
                    goto L3;
                }
                L7:
                Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x02021240U,3,true);
                // Reached when FUN_02005DEC gives 0 either on the first fetch or later in the
                // loop; sets R0 to 1 with Z and N clear.
                ctx.R0 = 1U; ctx.N = (int)1 < 0; ctx.Z = false;
                ctx.R13 = ctx.R13+36;
                {
                    var r9 = ctx.R13;
                    var r10 = r9;
                    ctx.R4 = Memory.Read32(r10);
                    ctx.R5 = Memory.Read32(r10+4);
                    ctx.R6 = Memory.Read32(r10+8);
                    ctx.R7 = Memory.Read32(r10+12);
                    r11 = Memory.Read32(r10+16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r10,5,false);
                    ctx.R13 = r9+20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r11,(r11&1) != 0);
                    if ((r11&~1U) != (uint)lr) {
                        switch (r11 & ~1U) {
                            case 0x0202120AU: goto L1;
                            case 0x0202121AU: goto L3;
                            case 0x0202123CU: goto L5;
                            case 0x0202124AU: goto L7;
                        }
                        if(((r11&~1U)-0x020211E6U) < 0x6AU) throw Recomp.JumpError("FUN_020211E4", 0x0202124EU, r11);
                        var r8 = ctx.R14;
                        Recomp.IndirectJump(ctx,r11);
                        Recomp.TailJump(ctx,r8,lr);
                    }
                }
                // CPSR bit 5 takes bit 0 of the popped return address, as on the other two exits.
                ctx.WriteCPSR((ctx.CPSR & ~32U) | ((r11 & 1) << 5), 255);
                return;
            }
        }
    }
}
