/*
 * Runs an emulated ARM9 Thumb routine on the registers and flags in ctx, taking its argument in R0
 * and returning 1 in R0. It saves R4–R7 and the return address and opens a 92-byte local area. It
 * calls a set of helpers with the argument and with pointers to locals, then reads a mode word.
 * The mode decides whether it walks four signed byte entries of a fixed table once (gathering
 * qualifying 20-byte slots into a nine-word list at SP+40 and calling FUN_02025A28), twice, or not
 * at all. It then reports several results to FUN_020B28D8 through the object at SP+28 before
 * restoring the frame. Cycle costs, event checks and resume points are kept along the whole path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads R0 as its only input and R14 as the caller's return address. It writes 1 to R0
            /// before returning, and R4–R7 and SP come back with their entry values on a normal
            /// return.
            /// </summary>
            public static void FUN_02050BB0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02050bb0);
                // This is the caller's return address with the Thumb bit cleared. At the end it is
                // compared with the popped return address to tell a plain return from a jump.
                uint func_addr = ctx.R14 & ~1u;
                // Each address tested here is either the point just after a call or a loop or
                // branch head. They are tried in address order, and the first one that
                // TakePendingResume accepts is jumped to. If none is accepted, the normal entry
                // path below runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02050bba)) goto L_02050bba;
                    if (Recomp.TakePendingResume(0x02050bc8)) goto L_02050bc8;
                    if (Recomp.TakePendingResume(0x02050bd2)) goto L_02050bd2;
                    if (Recomp.TakePendingResume(0x02050be2)) goto L_02050be2;
                    if (Recomp.TakePendingResume(0x02050bee)) goto L_02050bee;
                    if (Recomp.TakePendingResume(0x02050c00)) goto L_02050c00;
                    if (Recomp.TakePendingResume(0x02050c12)) goto L_02050c12;
                    if (Recomp.TakePendingResume(0x02050c2c)) goto L_02050c2c;
                    if (Recomp.TakePendingResume(0x02050c44)) goto L_02050c44;
                    if (Recomp.TakePendingResume(0x02050c4a)) goto L_02050c4a;
                    if (Recomp.TakePendingResume(0x02050c54)) goto L_02050c54;
                    if (Recomp.TakePendingResume(0x02050c72)) goto L_02050c72;
                    if (Recomp.TakePendingResume(0x02050c78)) goto L_02050c78;
                    if (Recomp.TakePendingResume(0x02050c8e)) goto L_02050c8e;
                    if (Recomp.TakePendingResume(0x02050c96)) goto L_02050c96;
                    if (Recomp.TakePendingResume(0x02050ca4)) goto L_02050ca4;
                    if (Recomp.TakePendingResume(0x02050caa)) goto L_02050caa;
                    if (Recomp.TakePendingResume(0x02050cae)) goto L_02050cae;
                    if (Recomp.TakePendingResume(0x02050cbe)) goto L_02050cbe;
                    if (Recomp.TakePendingResume(0x02050cc8)) goto L_02050cc8;
                    if (Recomp.TakePendingResume(0x02050cce)) goto L_02050cce;
                    if (Recomp.TakePendingResume(0x02050cda)) goto L_02050cda;
                    if (Recomp.TakePendingResume(0x02050ce4)) goto L_02050ce4;
                    if (Recomp.TakePendingResume(0x02050cee)) goto L_02050cee;
                    if (Recomp.TakePendingResume(0x02050cf8)) goto L_02050cf8;
                    if (Recomp.TakePendingResume(0x02050d02)) goto L_02050d02;
                    if (Recomp.TakePendingResume(0x02050d0c)) goto L_02050d0c;
                    if (Recomp.TakePendingResume(0x02050d12)) goto L_02050d12;
                }
                // This charges the fetch cost of the first instructions, records the block and
                // runs pending events once the cycle count reaches NextEvent. The same check is
                // repeated at every loop head (0x02050bee, 0x02050c12, 0x02050cae), so long loops
                // still reach event handling.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ba0, 5, true);
                Recomp.NoteBlock(ctx, 0x02050bb0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02050bb0);
                // R4–R7 and R14 are stored as five words starting 20 bytes below SP, with the
                // lowest register at the lowest address. The return address therefore sits at the
                // highest word, the one reloaded last at exit.
                uint r13_103 = ctx.R13;
                uint saveAddr15 = r13_103 - 20;
                Memory.Write32(saveAddr15, ctx.R4);
                Memory.Write32(saveAddr15 + 4, ctx.R5);
                Memory.Write32(saveAddr15 + 8, ctx.R6);
                Memory.Write32(saveAddr15 + 12, ctx.R7);
                Memory.Write32(saveAddr15 + 16, ctx.R14);
                // This takes back part of the cost for the five consecutive word stores. The
                // matching adjustment is applied to each multi-word load later on.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr15, 5, true);
                ctx.R13 = r13_103 - 20;
                // The 92-byte local area makes the frame 112 bytes with the save area. Offsets
                // used from the new SP are: +0 flag word, +4 mode, +8 word passed by address, +12
                // and +20 setup result, +16 and +24 incoming R0, +28 object, +40 nine-word index
                // list, +76 buffer.
                ctx.R13 = ctx.R13 - 92;
                // This copies R0 into R4 with flags set. Because zero is added, only N and Z can
                // come out true, and C and V are always false.
                uint op1_66 = ctx.R0;
                uint op2_73 = 0;
                uint reg_r4_23 = op1_66 + op2_73;
                ctx.N = (int)reg_r4_23 < 0;
                ctx.Z = reg_r4_23 == 0;
                ctx.C = reg_r4_23 < op1_66;
                ctx.V = (int)((op1_66 ^ reg_r4_23) & (op2_73 ^ reg_r4_23)) < 0;
                ctx.R4 = reg_r4_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532c, true);
                // The return address is stored with bit 0 set so the callee returns in Thumb
                // state. Push and pop of the active call bracket the callee, and every call below
                // follows this same pattern.
                ctx.R14 = 0x02050bbb;
                Recomp.PushActiveCall(0x02050bba);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // When a callee leaves the emulated stack unwinding, execution continues here only
                // if TryResumeAt accepts this return point. Otherwise the function returns at
                // once, without reloading the saved registers or moving SP back.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050bba)) return;
                L_02050bba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ba0, 3, true) + CPUTiming.FetchCycles(0x02050bc0, 4, true);
                // The result of FUN_020A532C goes to SP+20 and SP+12, and the incoming argument
                // kept in R4 goes to SP+24 and SP+16. SP+16 is read back at the end as the first
                // argument to FUN_020A5B2C.
                Memory.Write32(((ctx.R13) + (20)), ctx.R0);
                Memory.Write32(((ctx.R13) + (12)), ctx.R0);
                // SP+28 is the address of the local object that FUN_020B2E8C receives. The same
                // address is later held in R4 for the five FUN_020B28D8 calls and passed to
                // FUN_020B2560.
                ctx.R0 = ((ctx.R13) + (28));
                Memory.Write32(((ctx.R13) + (24)), ctx.R4);
                Memory.Write32(((ctx.R13) + (16)), ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2e8c, true);
                ctx.R14 = 0x02050bc9;
                Recomp.PushActiveCall(0x02050bc8);
                Funcs.FUN_020B2E8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050bc8)) return;
                L_02050bc8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050bc0, 5, true);
                // R5 becomes 0 here. It is the running sum of the second loop and also seeds the
                // outer loop index R7 at the mode-1 branch.
                uint op1_94 = 0;
                uint op2_106 = op1_94;
                ctx.N = (int)op2_106 < 0;
                ctx.Z = op2_106 == 0;
                ctx.R5 = op2_106;
                // The word at SP+8 is zeroed before its address is passed to FUN_0203D608. Its
                // value after the call is reported at the end.
                ctx.R0 = ((ctx.R13) + (8));
                Memory.Write32(((ctx.R13) + (8)), ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d608, true);
                ctx.R14 = 0x02050bd3;
                Recomp.PushActiveCall(0x02050bd2);
                Funcs.FUN_0203D608(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050bd2)) return;
                L_02050bd2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050bc0, 7, true) + CPUTiming.FetchCycles(0x02050be0, 1, true);
                // The mode returned by FUN_0203D608 is kept at SP+4 for the branch below and for
                // the first report. SP+0 starts at 0 and is changed only inside the first loop, to
                // 1 or 2.
                Memory.Write32(((ctx.R13) + (4)), ctx.R0);
                uint op2_123 = 0;
                ctx.R0 = op2_123;
                Memory.Write32(((ctx.R13)), ctx.R0);
                // The call receives SP+40, 0 and 36. Thirty-six bytes are the nine words of the
                // index list that the inner slot loop writes.
                ctx.R0 = ((ctx.R13) + (40));
                ctx.R1 = 0;
                uint op2_135 = 36;
                ctx.N = (int)op2_135 < 0;
                ctx.Z = op2_135 == 0;
                ctx.R2 = op2_135;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x02050be3;
                Recomp.PushActiveCall(0x02050be2);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050be2)) return;
                L_02050be2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050be0, 3, true);
                // The mode word chooses the path. A mode of 0 jumps straight to the reports, 1
                // runs both table loops, and any other value, for example 2, skips to the second
                // loop only.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint result_198 = ctx.R0;
                ctx.Z = result_198 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050cce, true);
                    goto L_02050cce;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050be0, 2, true);
                uint op2_206 = ctx.R0 - 1;
                ctx.Z = op2_206 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050caa, true);
                    goto L_02050caa;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050be0, 1, true);
                // The outer loop index starts at 0, copied from R5.
                ctx.R7 = ctx.R5;
                // This is the outer loop over table entries 0 to 3, with an event check at the
                // head of each pass.
                L_02050bee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050be0, 7, true);
                Recomp.NoteBlock(ctx, 0x02050bee);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02050bee);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d18);
                // The table base is a constant charged as a word read. R4 keeps the address of the
                // current entry so the entry can be reloaded after calls. The byte is
                // sign-extended, so 0xFF reads as 0xFFFFFFFF.
                ctx.R0 = 35256324;
                ctx.R1 = 0;
                uint op2_219 = ctx.R0 + ctx.R7;
                ctx.R4 = op2_219;
                ctx.R0 = (uint)(sbyte)Memory.Read8(((ctx.R0) + (ctx.R7)));
                // R1 becomes all ones, so the compare matches an entry of -1. Such entries are
                // skipped without any call. R1 stays -1 as the second argument to FUN_0203D588.
                ctx.R1 = ~ctx.R1;
                uint op1_228 = ctx.R0;
                uint op2_233 = ctx.R1;
                uint result_236 = op1_228 - op2_233;
                ctx.N = (int)result_236 < 0;
                ctx.Z = result_236 == 0;
                ctx.C = op1_228 >= op2_233;
                ctx.V = (int)((op1_228 ^ op2_233) & (op1_228 ^ result_236)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050ca4, true);
                    goto L_02050ca4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050be0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d588, true);
                ctx.R14 = 0x02050c01;
                Recomp.PushActiveCall(0x02050c00);
                // The call receives the entry value in R0 and -1 in R1. Only a result of exactly 1
                // lets the entry go on to the slot scan, and any other result jumps to the loop
                // increment.
                Funcs.FUN_0203D588(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c00)) return;
                L_02050c00:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c00, 2, true);
                uint op2_302 = ctx.R0 - 1;
                ctx.Z = op2_302 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050ca4, true);
                    goto L_02050ca4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c00, 7, true);
                // R0 is reset as the count of gathered slots. R2 becomes the record for this
                // entry: the second base plus entry × 598, so entry 3 gives base + 1794.
                ctx.R0 = 0;
                ctx.R3 = (uint)(sbyte)Memory.Read8(((ctx.R4) + (ctx.R0)));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d1c);
                ctx.R2 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d20);
                ctx.R1 = 35265420;
                uint reg_r3_11_314 = ctx.R3 * ctx.R2;
                ctx.R2 = reg_r3_11_314;
                ctx.R2 = ((ctx.R1) + (ctx.R2));
                // R1 is the slot index, running from 0 to 8.
                ctx.R1 = 0;
                // Slot k starts at R2 + 20·k. Its halfword is at +20 and its byte at +26. For k =
                // 2, R6 = R2 + 40, the halfword is at R2 + 60 and the byte is at R2 + 66.
                L_02050c12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c00, 6, true);
                Recomp.NoteBlock(ctx, 0x02050c12);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02050c12);
                ctx.R3 = 20;
                uint reg_r3_22_325 = ctx.R1 * ctx.R3;
                ctx.R3 = reg_r3_22_325;
                ctx.R6 = ((ctx.R2) + (ctx.R3));
                ctx.R3 = Loads.Halfword((((ctx.R6) + (20))));
                uint result_329 = ctx.R3;
                ctx.Z = result_329 == 0;
                // A slot whose halfword is zero is not gathered.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050c2c, true);
                    goto L_02050c2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c00, 1, true) + CPUTiming.FetchCycles(0x02050c20, 2, true);
                // The byte is compared without sign and must be at least 20. A value of 19 clears
                // C and skips the slot, while 20 keeps it.
                ctx.R3 = Memory.Read8(((ctx.R6) + (26)));
                uint op1_350 = ctx.R3;
                uint op2_355 = 20;
                ctx.C = op1_350 >= op2_355;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050c2c, true);
                    goto L_02050c2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c20, 4, true);
                // The slot index is stored at SP+40 + 4·count, and the count then grows by one. If
                // slots 1 and 4 qualify, SP+40 holds 1, SP+44 holds 4 and R0 ends at 2.
                ctx.R6 = ctx.R0 << 2;
                ctx.R3 = ((ctx.R13) + (40));
                Memory.Write32(((ctx.R3) + (ctx.R6)), ctx.R1);
                ctx.R0 = ((ctx.R0) + (1));
                L_02050c2c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c20, 3, true);
                // N != V after R1 − 9 is a signed less-than test. At R1 = 8 the result is −1, N is
                // set and the loop repeats; at R1 = 9 the result is 0 and the loop ends.
                ctx.R1 = ((ctx.R1) + (1));
                uint op1_373 = ctx.R1;
                uint op2_378 = 9;
                uint result_379 = op1_373 - op2_378;
                ctx.N = (int)result_379 < 0;
                ctx.V = (int)((op1_373 ^ op2_378) & (op1_373 ^ result_379)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050c12, true);
                    goto L_02050c12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c20, 7, true) + CPUTiming.FetchCycles(0x02050c40, 2, true);
                // Only the first word of the list is used. It selects the slot whose halfword goes
                // to FUN_0203C8C0 in R1. If no slot qualified, this word is whatever FUN_0200E480
                // left at SP+40.
                ctx.R3 = Loads.Word(ctx.R13 + 40);
                ctx.R1 = 20;
                uint reg_r3_40_402 = ctx.R3 * ctx.R1;
                ctx.R1 = reg_r3_40_402;
                ctx.R1 = ((ctx.R2) + (ctx.R1));
                ctx.R1 = Loads.Halfword((((ctx.R1) + (20))));
                // R6 holds the buffer address SP+76 for FUN_0203C8C0 and is reloaded into R0
                // afterwards for FUN_020750A0. It must survive the call, as R4–R7 do under the ARM
                // convention this function itself keeps by saving them.
                ctx.R6 = ((ctx.R13) + (76));
                uint op1_411 = ctx.R6;
                uint op2_416 = 0;
                uint reg_r0_49_418 = op1_411 + op2_416;
                ctx.N = (int)reg_r0_49_418 < 0;
                ctx.Z = reg_r0_49_418 == 0;
                ctx.C = reg_r0_49_418 < op1_411;
                ctx.V = (int)((op1_411 ^ reg_r0_49_418) & (op2_416 ^ reg_r0_49_418)) < 0;
                ctx.R0 = reg_r0_49_418;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
                ctx.R14 = 0x02050c45;
                Recomp.PushActiveCall(0x02050c44);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c44)) return;
                L_02050c44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c40, 3, true);
                uint op1_445 = ctx.R6;
                uint op2_450 = 0;
                uint reg_r0_50_452 = op1_445 + op2_450;
                ctx.N = (int)reg_r0_50_452 < 0;
                ctx.Z = reg_r0_50_452 == 0;
                ctx.C = reg_r0_50_452 < op1_445;
                ctx.V = (int)((op1_445 ^ reg_r0_50_452) & (op2_450 ^ reg_r0_50_452)) < 0;
                ctx.R0 = reg_r0_50_452;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020750a0, true);
                ctx.R14 = 0x02050c4b;
                Recomp.PushActiveCall(0x02050c4a);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c4a)) return;
                L_02050c4a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c40, 5, true);
                // The result of FUN_020750A0 becomes R1, and R0 becomes 0, for the first
                // FUN_02025A28 call. R6 is cleared so it can serve as a zero byte offset for the
                // entry reload.
                uint op1_478 = ctx.R0;
                uint op2_483 = 0;
                uint reg_r1_14_485 = op1_478 + op2_483;
                ctx.C = reg_r1_14_485 < op1_478;
                ctx.V = (int)((op1_478 ^ reg_r1_14_485) & (op2_483 ^ reg_r1_14_485)) < 0;
                ctx.R1 = reg_r1_14_485;
                ctx.R6 = 0;
                uint op2_491 = 0;
                ctx.N = (int)op2_491 < 0;
                ctx.Z = op2_491 == 0;
                ctx.R0 = op2_491;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28, true);
                ctx.R14 = 0x02050c55;
                Recomp.PushActiveCall(0x02050c54);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c54)) return;
                L_02050c54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c40, 6, true) + CPUTiming.FetchCycles(0x02050c60, 8, true);
                // The record and first-listed slot are recomputed from the table entry, because R2
                // and R3 may not survive the calls above. R6 then keeps that slot's byte at +26
                // for the two tests against 100.
                ctx.R1 = (uint)(sbyte)Memory.Read8(((ctx.R4) + (ctx.R6)));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d1c);
                ctx.R0 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d20);
                ctx.R2 = 35265420;
                uint op2_531 = ctx.R1;
                uint reg_r3_32_533 = ctx.R0 * op2_531;
                ctx.R3 = reg_r3_32_533;
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R1 = 20;
                uint reg_r1_18_541 = ctx.R0 * ctx.R1;
                ctx.R1 = reg_r1_18_541;
                ctx.R0 = ((ctx.R2) + (ctx.R3));
                ctx.R0 = ((ctx.R1) + (ctx.R0));
                ctx.R6 = Memory.Read8(((ctx.R0) + (26)));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d24);
                // One of two constants is chosen as the argument for FUN_02025A28 with R0 = 1. A
                // byte of 100 keeps the first constant, and any other byte, for example 99,
                // switches to the second.
                ctx.R1 = 34598562;
                uint op1_570 = ctx.R6;
                uint op2_575 = 100;
                uint result_576 = op1_570 - op2_575;
                ctx.Z = result_576 == 0;
                ctx.C = op1_570 >= op2_575;
                ctx.V = (int)((op1_570 ^ op2_575) & (op1_570 ^ result_576)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050c72, true);
                    goto L_02050c72;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c60, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d28);
                ctx.R1 = 34598568;
                L_02050c72:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c60, 3, true);
                uint op2_592 = 1;
                ctx.N = (int)op2_592 < 0;
                ctx.Z = op2_592 == 0;
                ctx.R0 = op2_592;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28, true);
                ctx.R14 = 0x02050c79;
                Recomp.PushActiveCall(0x02050c78);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c78)) return;
                L_02050c78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c60, 4, true) + CPUTiming.FetchCycles(0x02050c80, 7, true);
                // SP+0 is set to 2, and FUN_02025A28 is called with R0 = 2 and the record address
                // (second base + entry × 598) in R1.
                ctx.R2 = 0;
                ctx.R3 = (uint)(sbyte)Memory.Read8(((ctx.R4) + (ctx.R2)));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d1c);
                ctx.R2 = 598;
                ctx.R0 = 2;
                Memory.Write32(((ctx.R13)), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d20);
                ctx.R1 = 35265420;
                uint reg_r2_16_634 = ctx.R3 * ctx.R2;
                ctx.R2 = reg_r2_16_634;
                ctx.R0 = 2;
                uint op1_636 = ctx.R1;
                uint op2_641 = ctx.R2;
                uint reg_r0_68_643 = op1_636 + op2_641;
                ctx.N = (int)reg_r0_68_643 < 0;
                ctx.Z = reg_r0_68_643 == 0;
                ctx.C = reg_r0_68_643 < op1_636;
                ctx.V = (int)((op1_636 ^ reg_r0_68_643) & (op2_641 ^ reg_r0_68_643)) < 0;
                ctx.R1 = reg_r0_68_643;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28, true);
                ctx.R14 = 0x02050c8f;
                Recomp.PushActiveCall(0x02050c8e);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050c8e)) return;
                L_02050c8e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c80, 2, true);
                // When the saved slot byte is not 100, SP+0 becomes 1. It therefore ends as 2 for
                // a byte of exactly 100 and 1 otherwise.
                uint op2_668 = ctx.R6 - 100;
                ctx.Z = op2_668 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050c96, true);
                    goto L_02050c96;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c80, 2, true);
                ctx.R0 = 1;
                Memory.Write32(((ctx.R13)), ctx.R0);
                L_02050c96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c80, 3, true);
                // Only when the first listed slot index is 0 does a further FUN_02025A28 call with
                // R0 = 0 and a fixed constant in R1 follow.
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                uint op1_687 = ctx.R0;
                uint op2_692 = 0;
                uint result_694 = op1_687 - op2_692;
                ctx.Z = result_694 == 0;
                ctx.C = op1_687 >= op2_692;
                ctx.V = (int)((op1_687 ^ op2_692) & (op1_687 ^ result_694)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050ca4, true);
                    goto L_02050ca4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050c80, 2, true) + CPUTiming.FetchCycles(0x02050ca0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d2c);
                ctx.R1 = 34598584;
                uint op2_710 = 0;
                ctx.N = (int)op2_710 < 0;
                ctx.Z = op2_710 == 0;
                ctx.R0 = op2_710;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a28, true);
                ctx.R14 = 0x02050ca5;
                Recomp.PushActiveCall(0x02050ca4);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050ca4)) return;
                L_02050ca4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ca0, 3, true);
                // The outer index moves to the next entry and the loop repeats while R7 < 4
                // signed. After entry 3 it falls into the second loop.
                ctx.R7 = ((ctx.R7) + (1));
                uint op1_731 = ctx.R7;
                uint op2_736 = 4;
                uint result_737 = op1_731 - op2_736;
                ctx.N = (int)result_737 < 0;
                ctx.V = (int)((op1_731 ^ op2_736) & (op1_731 ^ result_737)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050bee, true);
                    goto L_02050bee;
                }
                // The second loop reuses R7 as the table base and R4 as the index from 0. Both
                // roles differ from the first loop.
                L_02050caa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ca0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d18);
                ctx.R7 = 35256324;
                ctx.R4 = 0;
                L_02050cae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ca0, 6, true);
                Recomp.NoteBlock(ctx, 0x02050cae);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02050cae);
                // R6 keeps the entry address because R0 is overwritten by the call. An entry of -1
                // is skipped, as in the first loop.
                ctx.R0 = (uint)(sbyte)Memory.Read8(((ctx.R7) + (ctx.R4)));
                ctx.R1 = 0;
                ctx.R1 = ~ctx.R1;
                ctx.R6 = ((ctx.R7) + (ctx.R4));
                uint op1_778 = ctx.R0;
                uint op2_781 = ctx.R1;
                uint result_784 = op1_778 - op2_781;
                ctx.N = (int)result_784 < 0;
                ctx.Z = result_784 == 0;
                ctx.C = op1_778 >= op2_781;
                ctx.V = (int)((op1_778 ^ op2_781) & (op1_778 ^ result_784)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050cc8, true);
                    goto L_02050cc8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ca0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d5bc, true);
                ctx.R14 = 0x02050cbf;
                Recomp.PushActiveCall(0x02050cbe);
                // FUN_0203D5BC receives the entry and -1, and its result is added to R5 with
                // 32-bit wraparound. Results 3, 0 and 5 from three valid entries leave R5 = 8.
                Funcs.FUN_0203D5BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050cbe)) return;
                L_02050cbe:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ca0, 1, true) + CPUTiming.FetchCycles(0x02050cc0, 4, true);
                uint op1_798 = ctx.R5;
                uint op2_803 = ctx.R0;
                uint result_805 = op1_798 + op2_803;
                ctx.C = result_805 < op1_798;
                ctx.V = (int)((op1_798 ^ result_805) & (op2_803 ^ result_805)) < 0;
                ctx.R5 = result_805;
                uint op2_811 = 0;
                ctx.N = (int)op2_811 < 0;
                ctx.Z = op2_811 == 0;
                ctx.R0 = op2_811;
                // The entry is reloaded through R6 and passed to FUN_0203D684. Its return point is
                // also the skip target for -1 entries, so both cases join at the increment.
                ctx.R0 = (uint)(sbyte)Memory.Read8(((ctx.R6) + (ctx.R0)));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d684, true);
                ctx.R14 = 0x02050cc9;
                Recomp.PushActiveCall(0x02050cc8);
                Funcs.FUN_0203D684(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050cc8)) return;
                L_02050cc8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050cc0, 3, true);
                // The second loop covers indexes 0 to 3 and stops when R4 reaches 4.
                ctx.R4 = ((ctx.R4) + (1));
                uint op1_828 = ctx.R4;
                uint op2_833 = 4;
                uint result_834 = op1_828 - op2_833;
                ctx.N = (int)result_834 < 0;
                ctx.V = (int)((op1_828 ^ op2_833) & (op1_828 ^ result_834)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02050cae, true);
                    goto L_02050cae;
                }
                L_02050cce:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050cc0, 6, true);
                // All modes join here. R4 holds the object at SP+28 and is copied to R0 for each
                // of the five FUN_020B28D8 calls, which relies on R4 surviving each call. Each
                // call pairs its own constant in R1 with one value in R2.
                ctx.R4 = ((ctx.R13) + (28));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d30);
                ctx.R1 = 34593863;
                // The first report passes the mode word from SP+4.
                ctx.R2 = Loads.Word(ctx.R13 + 4);
                uint op1_845 = ctx.R4;
                uint op2_850 = 0;
                uint reg_r0_88_852 = op1_845 + op2_850;
                ctx.N = (int)reg_r0_88_852 < 0;
                ctx.Z = reg_r0_88_852 == 0;
                ctx.C = reg_r0_88_852 < op1_845;
                ctx.V = (int)((op1_845 ^ reg_r0_88_852) & (op2_850 ^ reg_r0_88_852)) < 0;
                ctx.R0 = reg_r0_88_852;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02050cdb;
                Recomp.PushActiveCall(0x02050cda);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050cda)) return;
                L_02050cda:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050cc0, 3, true) + CPUTiming.FetchCycles(0x02050ce0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d34);
                ctx.R1 = 34593868;
                ctx.R0 = ctx.R4;
                // The second report passes the sum R5. It stays 0 unless the second loop ran.
                uint op1_863 = ctx.R5;
                uint op2_868 = 0;
                uint reg_r2_26_870 = op1_863 + op2_868;
                ctx.N = (int)reg_r2_26_870 < 0;
                ctx.Z = reg_r2_26_870 == 0;
                ctx.C = reg_r2_26_870 < op1_863;
                ctx.V = (int)((op1_863 ^ reg_r2_26_870) & (op2_868 ^ reg_r2_26_870)) < 0;
                ctx.R2 = reg_r2_26_870;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02050ce5;
                Recomp.PushActiveCall(0x02050ce4);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050ce4)) return;
                L_02050ce4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ce0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d38);
                ctx.R1 = 34593873;
                // The third report passes the SP+0 flag, which is 0, 1 or 2.
                ctx.R2 = Loads.Word(ctx.R13);
                uint op1_896 = ctx.R4;
                uint op2_901 = 0;
                uint reg_r0_92_903 = op1_896 + op2_901;
                ctx.N = (int)reg_r0_92_903 < 0;
                ctx.Z = reg_r0_92_903 == 0;
                ctx.C = reg_r0_92_903 < op1_896;
                ctx.V = (int)((op1_896 ^ reg_r0_92_903) & (op2_901 ^ reg_r0_92_903)) < 0;
                ctx.R0 = reg_r0_92_903;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02050cef;
                Recomp.PushActiveCall(0x02050cee);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050cee)) return;
                L_02050cee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ce0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d3c);
                ctx.R1 = 34593879;
                // The fourth report passes the first word of the index list at SP+40.
                ctx.R2 = Loads.Word(ctx.R13 + 40);
                uint op1_928 = ctx.R4;
                uint op2_933 = 0;
                uint reg_r0_94_935 = op1_928 + op2_933;
                ctx.N = (int)reg_r0_94_935 < 0;
                ctx.Z = reg_r0_94_935 == 0;
                ctx.C = reg_r0_94_935 < op1_928;
                ctx.V = (int)((op1_928 ^ reg_r0_94_935) & (op2_933 ^ reg_r0_94_935)) < 0;
                ctx.R0 = reg_r0_94_935;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02050cf9;
                Recomp.PushActiveCall(0x02050cf8);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050cf8)) return;
                L_02050cf8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050ce0, 4, true) + CPUTiming.FetchCycles(0x02050d00, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02050d40);
                ctx.R1 = 34593886;
                // The fifth report passes the word at SP+8, whose address went to FUN_0203D608.
                ctx.R2 = Loads.Word(ctx.R13 + 8);
                uint op1_961 = ctx.R4;
                uint op2_966 = 0;
                uint reg_r0_96_968 = op1_961 + op2_966;
                ctx.N = (int)reg_r0_96_968 < 0;
                ctx.Z = reg_r0_96_968 == 0;
                ctx.C = reg_r0_96_968 < op1_961;
                ctx.V = (int)((op1_961 ^ reg_r0_96_968) & (op2_966 ^ reg_r0_96_968)) < 0;
                ctx.R0 = reg_r0_96_968;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b28d8, true);
                ctx.R14 = 0x02050d03;
                Recomp.PushActiveCall(0x02050d02);
                Funcs.FUN_020B28D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050d02)) return;
                L_02050d02:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02050d00, 5, true);
                // The incoming argument from SP+16 goes in R0. The two words at SP+32 and SP+36
                // inside the object are loaded into R1 and R2, and R3 is advanced by 8 to SP+40,
                // the index list.
                ctx.R3 = ((ctx.R13) + (32));
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                uint r3_15 = ctx.R3;
                uint loadAddr22 = r3_15;
                ctx.R1 = Memory.Read32(loadAddr22);
                ctx.R2 = Memory.Read32(loadAddr22 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr22, 2, false);
                ctx.R3 = r3_15 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b2c, true);
                ctx.R14 = 0x02050d0d;
                Recomp.PushActiveCall(0x02050d0c);
                Funcs.FUN_020A5B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050d0c)) return;
                L_02050d0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02050d00, 3, true);
                // FUN_020B2560 receives the object address SP+28 as its final call.
                uint op1_1018 = ctx.R4;
                uint op2_1023 = 0;
                uint reg_r0_101_1025 = op1_1018 + op2_1023;
                ctx.N = (int)reg_r0_101_1025 < 0;
                ctx.Z = reg_r0_101_1025 == 0;
                ctx.C = reg_r0_101_1025 < op1_1018;
                ctx.V = (int)((op1_1018 ^ reg_r0_101_1025) & (op2_1023 ^ reg_r0_101_1025)) < 0;
                ctx.R0 = reg_r0_101_1025;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b2560, true);
                ctx.R14 = 0x02050d13;
                Recomp.PushActiveCall(0x02050d12);
                Funcs.FUN_020B2560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050d12)) return;
                L_02050d12:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02050d00, 3, true);
                // The return value 1 is placed before the frame is released.
                uint op2_1035 = 1;
                ctx.N = (int)op2_1035 < 0;
                ctx.Z = op2_1035 == 0;
                ctx.R0 = op2_1035;
                // This drops the 92-byte local area and reloads R4–R7 and the return address from
                // the save area. SP then moves back by 20 to its entry value.
                ctx.R13 = ctx.R13 + 92;
                uint r13_1041 = ctx.R13;
                uint loadAddr13 = r13_1041;
                ctx.R4 = Memory.Read32(loadAddr13);
                ctx.R5 = Memory.Read32(loadAddr13 + 4);
                ctx.R6 = Memory.Read32(loadAddr13 + 8);
                ctx.R7 = Memory.Read32(loadAddr13 + 12);
                uint loadResult12 = Memory.Read32(loadAddr13 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr13, 5, false);
                ctx.R13 = r13_1041 + 20;
                // The jump cost uses bit 0 of the popped address to tell a Thumb target from an
                // ARM target.
                Scheduler.Cycles += CPUTiming.JumpCycles(loadResult12, (loadResult12 & 1u) != 0);
                // A popped address equal to func_addr is a normal return. Any other value is
                // treated as a jump.
                if ((loadResult12 & ~1u) != func_addr)
                {
                    switch (loadResult12 & ~1u)
                    {
                        // Only loop heads and branch targets inside this function are accepted as
                        // jump targets.
                        case 0x02050bee:
                            goto L_02050bee;
                        case 0x02050c12:
                            goto L_02050c12;
                        case 0x02050c2c:
                            goto L_02050c2c;
                        case 0x02050c72:
                            goto L_02050c72;
                        case 0x02050c96:
                            goto L_02050c96;
                        case 0x02050ca4:
                            goto L_02050ca4;
                        case 0x02050caa:
                            goto L_02050caa;
                        case 0x02050cae:
                            goto L_02050cae;
                        case 0x02050cc8:
                            goto L_02050cc8;
                        case 0x02050cce:
                            goto L_02050cce;
                    }
                    // The unsigned subtraction makes addresses below 0x02050bb2 wrap to large
                    // values and fail the test. For 0x02050c00 the difference is 78, under 402, so
                    // that address throws because it is not a listed target.
                    if ((loadResult12 & ~1u) - 0x02050bb2 < 402)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02050BB0", 0x02050d16, loadResult12);
                    // The R14 value from before the jump is kept, then control is handed to the
                    // target address. TailJump is then given that R14 and func_addr.
                    uint r14_8_528 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadResult12);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, r14_8_528, func_addr);
                }
                // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state flag.
                ctx.WriteCPSR((ctx.CPSR & ~(32u)) | (((loadResult12) & 1) << 5), 255);
            }
        }
    }
}
