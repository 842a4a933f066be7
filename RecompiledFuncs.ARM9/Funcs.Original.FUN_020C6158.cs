/*
 * Runs one guest routine against a RecompContext. It saves R3–R7 and LR on the guest stack and
 * reserves 48 bytes of locals. It then writes fields of the object passed in R0, using the record
 * passed in R1 and the value passed in R2. Two lookups through FUN_02098988 pick default or
 * table-driven values, the word at object offset 180 is adjusted, and 48 bytes are copied between
 * buffers returned by calls through the objects' function tables. A chain of FUN_020C4xxx helpers
 * follows before the object pointer is returned in R0. Every guest call is followed by a label
 * where the Recomp runtime can re-enter after unwinding, and cycle costs go to Scheduler.Cycles
 * throughout.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On entry R0 is the object written to, R1 points to a record whose halfword at 4 and
            /// bytes at 6 and 7 are read, R2 is kept in R7, and R14 is the return address; on exit
            /// R0 holds the same object pointer and R3–R7 and R13 are restored from the stack.
            /// </summary>
            public static void FUN_020C6158(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020C6158);
                // Entry return address with bit 0 (the Thumb marker) cleared; at the end it is
                // compared with the popped return address to tell a plain return from a jump
                // elsewhere.
                uint code_020C6158_bit_mode = ctx.R14 & 0xfffffffe;
                // When the runtime is re-entering after an unwind, the switch expression offers
                // each resume point to TakePendingResume in order and the first one accepted picks
                // the label; if none is accepted the result is 0, no case matches and execution
                // starts from the top as a fresh call.
                if (Recomp.HasPendingResume)
                    switch (0 switch {
                        _ when Recomp.TakePendingResume(0x020C6166) => 0x020C6166,
                        _ when Recomp.TakePendingResume(0x020C6176) => 0x020C6176,
                        _ when Recomp.TakePendingResume(0x020C618A) => 0x020C618A,
                        _ when Recomp.TakePendingResume(0x020C618C) => 0x020C618C,
                        _ when Recomp.TakePendingResume(0x020C61B6) => 0x020C61B6,
                        _ when Recomp.TakePendingResume(0x020C61BC) => 0x020C61BC,
                        _ when Recomp.TakePendingResume(0x020C61C6) => 0x020C61C6,
                        _ when Recomp.TakePendingResume(0x020C61D2) => 0x020C61D2,
                        _ when Recomp.TakePendingResume(0x020C6222) => 0x020C6222,
                        _ when Recomp.TakePendingResume(0x020C622C) => 0x020C622C,
                        _ when Recomp.TakePendingResume(0x020C622E) => 0x020C622E,
                        _ when Recomp.TakePendingResume(0x020C623E) => 0x020C623E,
                        _ when Recomp.TakePendingResume(0x020C624E) => 0x020C624E,
                        _ when Recomp.TakePendingResume(0x020C6256) => 0x020C6256,
                        _ when Recomp.TakePendingResume(0x020C625E) => 0x020C625E,
                        _ when Recomp.TakePendingResume(0x020C626C) => 0x020C626C,
                        _ when Recomp.TakePendingResume(0x020C6278) => 0x020C6278,
                        _ when Recomp.TakePendingResume(0x020C627C) => 0x020C627C,
                        _ when Recomp.TakePendingResume(0x020C6290) => 0x020C6290,
                        _ when Recomp.TakePendingResume(0x020C6296) => 0x020C6296,
                        _ when Recomp.TakePendingResume(0x020C62AA) => 0x020C62AA,
                        _ when Recomp.TakePendingResume(0x020C62B2) => 0x020C62B2,
                        _ when Recomp.TakePendingResume(0x020C62BA) => 0x020C62BA,
                        _ => 0
                    })
                    {
                        case 0x020C6166: goto L_0x020C6166;
                        case 0x020C6176: goto L_0x020C6176;
                        case 0x020C618A: goto L_0x020C618A;
                        case 0x020C618C: goto L_0x020C618C;
                        case 0x020C61B6: goto L_0x020C61B6;
                        case 0x020C61BC: goto L_0x020C61BC;
                        case 0x020C61C6: goto L_0x020C61C6;
                        case 0x020C61D2: goto L_0x020C61D2;
                        case 0x020C6222: goto L_0x020C6222;
                        case 0x020C622C: goto L_0x020C622C;
                        case 0x020C622E: goto L_0x020C622E;
                        case 0x020C623E: goto L_0x020C623E;
                        case 0x020C624E: goto L_0x020C624E;
                        case 0x020C6256: goto L_0x020C6256;
                        case 0x020C625E: goto L_0x020C625E;
                        case 0x020C626C: goto L_0x020C626C;
                        case 0x020C6278: goto L_0x020C6278;
                        case 0x020C627C: goto L_0x020C627C;
                        case 0x020C6290: goto L_0x020C6290;
                        case 0x020C6296: goto L_0x020C6296;
                        case 0x020C62AA: goto L_0x020C62AA;
                        case 0x020C62B2: goto L_0x020C62B2;
                        case 0x020C62BA: goto L_0x020C62BA;
                    }
                // Charges fetch cycles for the opening instructions, records the block, and lets
                // pending scheduler events run once Cycles has reached NextEvent, before any guest
                // state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6140, 4, true) + CPUTiming.FetchCycles(0x020C6160, 3, true);
                Recomp.NoteBlock(ctx, 0x020C6158);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C6158);
                // Push of R3–R7 and LR: six words go below the current SP with the lowest register
                // at the lowest address, then SP drops by 24.
                uint dest_020C6158 = ctx.R13;
                var val_020C6158 = dest_020C6158 - 24u;
                Memory.Write32(val_020C6158, ctx.R3);
                Memory.Write32(val_020C6158 + 4u, ctx.R4);
                Memory.Write32(val_020C6158 + 8u, ctx.R5);
                Memory.Write32(val_020C6158 + 12u, ctx.R6);
                Memory.Write32(val_020C6158 + 16u, ctx.R7);
                Memory.Write32(val_020C6158 + 20u, ctx.R14);
                // Consecutive stores cost less than separate ones, so SequentialSaving is
                // subtracted after a multi-word transfer; the same pattern follows every block
                // copy below.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_020C6158, 6, true);
                ctx.R13 = dest_020C6158 - 24u;
                /* SUB */
                var calc_020C6164 = ctx.R13 - 48u;
                // 48 bytes of locals: offsets 0–11 hold stack arguments for FUN_020C42D0 and
                // FUN_020C499C, and 12–47 hold three 12-byte copies used to update object word
                // 180.
                ctx.R13 = calc_020C6164;
                // From here R5 is the object and R4 the record; later steps read R4–R7 after calls
                // and use them as they were before the call.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // Flag-setting move R7 = R2 + 0: with zero added, N and Z follow the value while C
                // and V always come out false. R0–R2 still hold the incoming arguments when
                // FUN_020C5040 is called.
                var val_020C616C = ctx.R2;
                var val_020C616C_b = 0u;
                var calc_020C616C = val_020C616C + val_020C616C_b;
                ctx.N = (int)calc_020C616C < 0;
                ctx.Z = calc_020C616C == 0;
                ctx.C = calc_020C616C < val_020C616C;
                ctx.V = (int)((val_020C616C ^ calc_020C616C) & (val_020C616C_b ^ calc_020C616C)) < 0;
                ctx.R7 = calc_020C616C;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5040, true);
                // LR gets the return address with bit 0 set for Thumb, and the call is bracketed
                // by PushActiveCall and PopActiveCall; if the runtime is unwinding afterwards and
                // does not resume here, the method returns at once, leaving the guest stack frame
                // in place.
                ctx.R14 = 0x020C6167u;
                Recomp.PushActiveCall(0x020C6166);
                Funcs.FUN_020C5040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6166)) return;
                // Resume point after FUN_020C5040; the entry switch can jump straight here.
                L_0x020C6166:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6160, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62C0);
                // Word 0 of the object gets 0x0210D0C8, word 24 gets 0x0210D0F8, and the record
                // pointer is kept at offset 104. Later indirect calls with R0 = R5 load word 0 of
                // the object as a table address and call the entry 12 bytes into it.
                ctx.R0 = 0x0210D0C8u;
                Memory.Write32(ctx.R5 + 104, ctx.R4);
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62C4);
                ctx.R0 = 0x0210D0F8u;
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                // Byte 6 of the record goes to FUN_02098988; a zero result selects the default 2
                // for the byte stored at object offset 120.
                ctx.R0 = Memory.Read8(ctx.R4 + 6u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
                ctx.R14 = 0x020C6177u;
                Recomp.PushActiveCall(0x020C6176);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6176)) return;
                L_0x020C6176:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6160, 2, true);
                // Only Z is updated by this compare, and only Z is read by the branch.
                uint cmp_020C6190 = ctx.R0;
                ctx.Z = cmp_020C6190 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C618A, true);
                    goto L_0x020C618A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6160, 3, true) + CPUTiming.FetchCycles(0x020C6180, 5, true);
                // Non-zero result: its byte at offset 109 indexes a table at 0x021A5EF6 with
                // 176-byte rows, and the first byte of the row is taken; index 3 gives offset 528
                // and reads 0x021A6106.
                ctx.R0 = ctx.R0 + 109u;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 176u;
                ctx.R2 = ctx.R1;
                ulong mul_long_020C619C = (ulong)ctx.R0 * (ulong)ctx.R2;
                var mul_020C619C = (uint)mul_long_020C619C;
                ctx.R2 = mul_020C619C;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62C8);
                ctx.R0 = 0x021A5EF6u;
                ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C618C, true);
                goto L_0x020C618C;
                L_0x020C618A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6180, 1, true);
                // Default byte when FUN_02098988 returned 0.
                ctx.R1 = 2u;
                L_0x020C618C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6180, 10, true) + CPUTiming.FetchCycles(0x020C61A0, 11, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 120;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                // Stack arguments for FUN_020C42D0: [SP] = 6 << 12 = 0x6000, [SP+4] = 0, [SP+8] =
                // 1. Register arguments are R0 = object, R1 = 2, R2 = table byte, R3 = the
                // incoming R2.
                ctx.R0 = 6u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // The record's halfword at offset 4 indexes a table at 0x021052E9 with 6-byte
                // rows; a halfword of 10 reads the byte at 0x021052E9 + 60 = 0x02105325.
                ctx.R3 = Loads.Halfword(ctx.R4 + 4u);
                // R6 = 6 is later the pass count of the 48-byte copy loop, and on the other branch
                // it supplies the 6 << 12 increment, so it has to be unchanged by the calls in
                // between.
                ctx.R6 = 6u;
                ctx.R0 = ctx.R5;
                ctx.R2 = ctx.R3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62CC);
                ctx.R3 = 0x021052E9u;
                ulong mul_long_020C6224 = (ulong)ctx.R6 * (ulong)ctx.R2;
                var mul_020C6224 = (uint)mul_long_020C6224;
                ctx.R2 = mul_020C6224;
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
                ctx.R1 = 2u;
                // Flag-setting move R3 = R7; the flags it sets are not read before the call
                // replaces them.
                var tst_b_020C63D8 = ctx.R7;
                var tst_c_020C63D8 = 0u;
                var tst_020C63D8 = tst_b_020C63D8 + tst_c_020C63D8;
                ctx.N = (int)tst_020C63D8 < 0;
                ctx.Z = tst_020C63D8 == 0;
                ctx.C = tst_020C63D8 < tst_b_020C63D8;
                ctx.V = (int)((tst_b_020C63D8 ^ tst_020C63D8) & (tst_c_020C63D8 ^ tst_020C63D8)) < 0;
                ctx.R3 = tst_020C63D8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0, true);
                ctx.R14 = 0x020C61B7u;
                Recomp.PushActiveCall(0x020C61B6);
                Funcs.FUN_020C42D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C61B6)) return;
                L_0x020C61B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C61A0, 3, true);
                // Byte 7 of the record goes through FUN_02098988 again; the result, kept in R7,
                // picks the branch. Zero jumps to 0x020C6256, where the object's table results get
                // fixed values instead of the copy.
                ctx.R0 = Memory.Read8(ctx.R4 + 7u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
                ctx.R14 = 0x020C61BDu;
                Recomp.PushActiveCall(0x020C61BC);
                Funcs.FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C61BC)) return;
                L_0x020C61BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C61A0, 2, true);
                uint val_020C61B8 = ctx.R0;
                var val_020C61B8_b = 0u;
                var calc_020C61B8 = val_020C61B8 + val_020C61B8_b;
                ctx.N = (int)calc_020C61B8 < 0;
                ctx.Z = calc_020C61B8 == 0;
                ctx.C = calc_020C61B8 < val_020C61B8;
                ctx.V = (int)((val_020C61B8 ^ calc_020C61B8) & (val_020C61B8_b ^ calc_020C61B8)) < 0;
                ctx.R7 = calc_020C61B8;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6256, true);
                    goto L_0x020C6256;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C61C0, 3, true);
                // Indirect call on the second object: its word 0 is a table address, the entry 12
                // bytes in is called through LookupFunc with R0 still the object, and bit 0 of the
                // target picks Thumb or ARM jump timing.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C61B0 = ctx.R1;
                ctx.R14 = 0x020C61C7u;
                uint dest_020C61B0 = val_020C61B0;
                // Indirect calls are not bracketed by PushActiveCall and PopActiveCall, but the
                // unwind check after them is the same as for direct calls.
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C61B0, (dest_020C61B0 & 1) != 0);
                ctx.R14 = 0x020C61C7u;
                Recomp.LookupFunc(val_020C61B0)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C61C6)) return;
                L_0x020C61C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C61C0, 6, true);
                // FUN_02095118 gets R0 = object + 176 and R1 = the indirect call's result + 36;
                // the add sets flags that nothing reads.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 176;
                var val_020C61E8 = ctx.R1;
                var val_020C61E8_b = (uint)36;
                var calc_020C61E8 = val_020C61E8 + val_020C61E8_b;
                ctx.N = (int)calc_020C61E8 < 0;
                ctx.Z = calc_020C61E8 == 0;
                ctx.C = calc_020C61E8 < val_020C61E8;
                ctx.V = (int)((val_020C61E8 ^ calc_020C61E8) & (val_020C61E8_b ^ calc_020C61E8)) < 0;
                ctx.R1 = calc_020C61E8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x020C61D3u;
                Recomp.PushActiveCall(0x020C61D2);
                Funcs.FUN_02095118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C61D2)) return;
                L_0x020C61D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C61C0, 7, true) + CPUTiming.FetchCycles(0x020C61E0, 16, true) + CPUTiming.FetchCycles(0x020C6200, 16, true) + CPUTiming.FetchCycles(0x020C6220, 1, true) + 3;
                // 12 bytes from the second object at offset 68 are copied to SP+36; the middle
                // word, from offset 72, is then added to object word 180.
                ctx.R3 = ctx.R7;
                ctx.R3 = ctx.R3 + 68u;
                ctx.R4 = ctx.R5;
                var memsrc_020C620C = ctx.R3;
                var memsrc_020C620C_b = memsrc_020C620C;
                ctx.R0 = Memory.Read32(memsrc_020C620C_b);
                ctx.R1 = Memory.Read32(memsrc_020C620C_b + 4);
                // The two-word copy advances R3 and R2 by 8 and the third word is moved
                // separately.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memsrc_020C620C_b, 2, false);
                ctx.R3 = memsrc_020C620C + 8u;
                ctx.R2 = ctx.R13 + 36;
                var memdst_020C620C = ctx.R2;
                var memdst_020C620C_b = memdst_020C620C;
                Memory.Write32(memdst_020C620C_b, ctx.R0);
                Memory.Write32(memdst_020C620C_b + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memdst_020C620C_b, 2, true);
                ctx.R2 = memdst_020C620C + 8u;
                ctx.R0 = Loads.Word(ctx.R3);
                ctx.R4 = ctx.R4 + 68u;
                Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 180;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R3 = ctx.R13 + 12;
                ctx.R2 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 180;
                Memory.Write32(ctx.R0, ctx.R2);
                // The object's 12 bytes at offset 68 go to SP+12 and its 12 bytes at offset 80 to
                // SP+24, so SP+16 holds its word at 72 and SP+28 its word at 84.
                var memsrc_020C6234 = ctx.R4;
                var memsrc_020C6234_b = memsrc_020C6234;
                ctx.R0 = Memory.Read32(memsrc_020C6234_b);
                ctx.R1 = Memory.Read32(memsrc_020C6234_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memsrc_020C6234_b, 2, false);
                ctx.R4 = memsrc_020C6234 + 8u;
                var memdst_020C6234 = ctx.R3;
                var memdst_020C6234_b = memdst_020C6234;
                Memory.Write32(memdst_020C6234_b, ctx.R0);
                Memory.Write32(memdst_020C6234_b + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memdst_020C6234_b, 2, true);
                ctx.R3 = memdst_020C6234 + 8u;
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R4 = ctx.R5;
                Memory.Write32(ctx.R3, ctx.R0);
                ctx.R4 = ctx.R4 + 80;
                var memsrc_020C6254 = ctx.R4;
                var memsrc_020C6254_b = memsrc_020C6254;
                ctx.R0 = Memory.Read32(memsrc_020C6254_b);
                ctx.R1 = Memory.Read32(memsrc_020C6254_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memsrc_020C6254_b, 2, false);
                ctx.R4 = memsrc_020C6254 + 8u;
                ctx.R3 = ctx.R13 + 24;
                var memdst_020C6254 = ctx.R3;
                var memdst_020C6254_b = memdst_020C6254;
                Memory.Write32(memdst_020C6254_b, ctx.R0);
                Memory.Write32(memdst_020C6254_b + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memdst_020C6254_b, 2, true);
                ctx.R3 = memdst_020C6254 + 8u;
                ctx.R0 = Loads.Word(ctx.R4);
                Memory.Write32(ctx.R3, ctx.R0);
                // Word 180 ends as old value + second[72] − (object[84] + object[72]), wrapping in
                // 32 bits; for example 100 + 50 − (10 + 5) = 135. R2 still holds the sum stored in
                // the earlier step.
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = ctx.R1 + ctx.R0;
                /* SUB */
                var calc_020C6268 = ctx.R2 - ctx.R0;
                ctx.R1 = calc_020C6268;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 180;
                Memory.Write32(ctx.R0, ctx.R1);
                // Indirect call on the second object again; its result becomes the copy source in
                // R4.
                var val_020C6270 = ctx.R7;
                var val_020C6270_b = 0u;
                var calc_020C6270 = val_020C6270 + val_020C6270_b;
                ctx.N = (int)calc_020C6270 < 0;
                ctx.Z = calc_020C6270 == 0;
                ctx.C = calc_020C6270 < val_020C6270;
                ctx.V = (int)((val_020C6270 ^ calc_020C6270) & (val_020C6270_b ^ calc_020C6270)) < 0;
                ctx.R0 = calc_020C6270;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C627C = ctx.R1;
                ctx.R14 = 0x020C6223u;
                uint dest_020C627C = val_020C627C;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C627C, (dest_020C627C & 1) != 0);
                ctx.R14 = 0x020C6223u;
                Recomp.LookupFunc(val_020C627C)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6222)) return;
                L_0x020C6222:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6220, 5, true);
                // The next indirect call is on the object itself; its result becomes the copy
                // destination in R2.
                ctx.R4 = ctx.R0;
                /* ADD */
                var val_020C6284 = ctx.R5;
                var val_020C6284_b = 0u;
                var calc_020C6284 = val_020C6284 + val_020C6284_b;
                ctx.N = (int)calc_020C6284 < 0;
                ctx.Z = calc_020C6284 == 0;
                ctx.C = calc_020C6284 < val_020C6284;
                ctx.V = (int)((val_020C6284 ^ calc_020C6284) & (val_020C6284_b ^ calc_020C6284)) < 0;
                ctx.R0 = calc_020C6284;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C6290 = ctx.R1;
                ctx.R14 = 0x020C622Du;
                uint dest_020C6290 = val_020C6290;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C6290, (dest_020C6290 & 1) != 0);
                ctx.R14 = 0x020C622Du;
                Recomp.LookupFunc(val_020C6290)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C622C)) return;
                L_0x020C622C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6220, 1, true);
                ctx.R2 = ctx.R0;
                // Copy loop: each pass moves two words from R4 to R2 and advances both by 8; R6
                // counts down from 6, so 48 bytes move in all and R6 ends at 0. Events are checked
                // at the head of each pass so a long run cannot skip past NextEvent.
                L_0x020C622E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6220, 4, true) + 1;
                Recomp.NoteBlock(ctx, 0x020C622E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C622E);
                var memsrc_020C62A8 = ctx.R4;
                var memsrc_020C62A8_b = memsrc_020C62A8;
                ctx.R0 = Memory.Read32(memsrc_020C62A8_b);
                ctx.R1 = Memory.Read32(memsrc_020C62A8_b + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memsrc_020C62A8_b, 2, false);
                ctx.R4 = memsrc_020C62A8 + 8u;
                var memdst_020C62A8 = ctx.R2;
                var memdst_020C62A8_b = memdst_020C62A8;
                Memory.Write32(memdst_020C62A8_b, ctx.R0);
                Memory.Write32(memdst_020C62A8_b + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memdst_020C62A8_b, 2, true);
                ctx.R2 = memdst_020C62A8 + 8u;
                /* SUB */
                var calc_020C62B2 = ctx.R6 - 1u;
                // Only Z is updated by this decrement, and it alone drives the loop branch.
                ctx.Z = calc_020C62B2 == 0;
                ctx.R6 = calc_020C62B2;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C622E, true);
                    goto L_0x020C622E;
                }
                // After the copy, two more indirect calls on the object follow: word 40 of the
                // first result receives object word 180, and word 44 of the second result is
                // raised at the shared tail.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6220, 4, true);
                /* ADD */
                var val_020C6238 = ctx.R5;
                var val_020C6238_b = 0u;
                var calc_020C6238 = val_020C6238 + val_020C6238_b;
                ctx.N = (int)calc_020C6238 < 0;
                ctx.Z = calc_020C6238 == 0;
                ctx.C = calc_020C6238 < val_020C6238;
                ctx.V = (int)((val_020C6238 ^ calc_020C6238) & (val_020C6238_b ^ calc_020C6238)) < 0;
                ctx.R0 = calc_020C6238;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C62BC = ctx.R1;
                ctx.R14 = 0x020C623Fu;
                uint dest_020C62BC = val_020C62BC;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C62BC, (dest_020C62BC & 1) != 0);
                ctx.R14 = 0x020C623Fu;
                Recomp.LookupFunc(val_020C62BC)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C623E)) return;
                L_0x020C623E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6220, 1, true) + CPUTiming.FetchCycles(0x020C6240, 7, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 180;
                ctx.R1 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R0 + 40, ctx.R1);
                /* ADD */
                var val_020C6248 = ctx.R5;
                var val_020C6248_b = 0u;
                var calc_020C6248 = val_020C6248 + val_020C6248_b;
                ctx.N = (int)calc_020C6248 < 0;
                ctx.Z = calc_020C6248 == 0;
                ctx.C = calc_020C6248 < val_020C6248;
                ctx.V = (int)((val_020C6248 ^ calc_020C6248) & (val_020C6248_b ^ calc_020C6248)) < 0;
                ctx.R0 = calc_020C6248;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C63E8 = ctx.R1;
                ctx.R14 = 0x020C624Fu;
                uint dest_020C63E8 = val_020C63E8;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C63E8, (dest_020C63E8 & 1) != 0);
                ctx.R14 = 0x020C624Fu;
                Recomp.LookupFunc(val_020C63E8)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C624E)) return;
                L_0x020C624E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6240, 4, true);
                // R1 = 6 << 12 = 0x6000 and R2 = word 44 of the last result; the tail at
                // 0x020C627C adds them.
                ctx.R1 = 6u;
                ctx.R2 = Loads.Word(ctx.R0 + 44);
                ctx.R1 = ctx.R1 << 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C627C, true);
                goto L_0x020C627C;
                // Branch for a zero second lookup: three indirect calls on the object set word 36
                // of the first result to 2 << 18 = 0x80000, word 40 of the second to 0xFFFA0000,
                // and load word 44 of the third.
                L_0x020C6256:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6240, 4, true);
                /* ADD */
                var val_020C6256 = ctx.R5;
                var val_020C6256_b = 0u;
                var calc_020C6256 = val_020C6256 + val_020C6256_b;
                ctx.N = (int)calc_020C6256 < 0;
                ctx.Z = calc_020C6256 == 0;
                ctx.C = calc_020C6256 < val_020C6256;
                ctx.V = (int)((val_020C6256 ^ calc_020C6256) & (val_020C6256_b ^ calc_020C6256)) < 0;
                ctx.R0 = calc_020C6256;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C63F4 = ctx.R1;
                ctx.R14 = 0x020C625Fu;
                uint dest_020C63F4 = val_020C63F4;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C63F4, (dest_020C63F4 & 1) != 0);
                ctx.R14 = 0x020C625Fu;
                Recomp.LookupFunc(val_020C63F4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C625E)) return;
                L_0x020C625E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6240, 1, true) + CPUTiming.FetchCycles(0x020C6260, 6, true);
                ctx.R1 = 2u;
                ctx.R1 = ctx.R1 << 18;
                Memory.Write32(ctx.R0 + 36, ctx.R1);
                /* ADD */
                var val_020C6264 = ctx.R5;
                var val_020C6264_b = 0u;
                var calc_020C6264 = val_020C6264 + val_020C6264_b;
                ctx.N = (int)calc_020C6264 < 0;
                ctx.Z = calc_020C6264 == 0;
                ctx.C = calc_020C6264 < val_020C6264;
                ctx.V = (int)((val_020C6264 ^ calc_020C6264) & (val_020C6264_b ^ calc_020C6264)) < 0;
                ctx.R0 = calc_020C6264;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C626A = ctx.R1;
                ctx.R14 = 0x020C626Du;
                uint dest_020C626A = val_020C626A;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C626A, (dest_020C626A & 1) != 0);
                ctx.R14 = 0x020C626Du;
                Recomp.LookupFunc(val_020C626A)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C626C)) return;
                L_0x020C626C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6260, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62D0);
                ctx.R1 = 0xFFFA0000u;
                Memory.Write32(ctx.R0 + 40, ctx.R1);
                /* ADD */
                var val_020C6270_r5 = ctx.R5;
                var val_020C6270_r5_b = 0u;
                var calc_020C6270_r5 = val_020C6270_r5 + val_020C6270_r5_b;
                ctx.N = (int)calc_020C6270_r5 < 0;
                ctx.Z = calc_020C6270_r5 == 0;
                ctx.C = calc_020C6270_r5 < val_020C6270_r5;
                ctx.V = (int)((val_020C6270_r5 ^ calc_020C6270_r5) & (val_020C6270_r5_b ^ calc_020C6270_r5)) < 0;
                ctx.R0 = calc_020C6270_r5;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var val_020C6276 = ctx.R1;
                ctx.R14 = 0x020C6279u;
                uint dest_020C6276 = val_020C6276;
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_020C6276, (dest_020C6276 & 1) != 0);
                ctx.R14 = 0x020C6279u;
                Recomp.LookupFunc(val_020C6276)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6278)) return;
                L_0x020C6278:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6260, 2, true);
                ctx.R2 = Loads.Word(ctx.R0 + 44);
                // R6 is still 6 on this path because the copy loop was skipped, so R1 = 0x6000,
                // the same increment as on the other branch.
                ctx.R1 = ctx.R6 << 12;
                L_0x020C627C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6260, 2, true) + CPUTiming.FetchCycles(0x020C6280, 8, true);
                ctx.R1 = ctx.R2 + ctx.R1;
                Memory.Write32(ctx.R0 + 44, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R4 = 1u;
                ctx.R0 = ctx.R0 + 188;
                Memory.Write32(ctx.R0, ctx.R4);
                /* ADD */
                var val_020C643E = ctx.R5;
                var val_020C643E_b = 0u;
                var calc_020C643E = val_020C643E + val_020C643E_b;
                ctx.C = calc_020C643E < val_020C643E;
                ctx.V = (int)((val_020C643E ^ calc_020C643E) & (val_020C643E_b ^ calc_020C643E)) < 0;
                ctx.R0 = calc_020C643E;
                ctx.R1 = 1u;
                /* MOV */
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4E14, true);
                ctx.R14 = 0x020C6291u;
                Recomp.PushActiveCall(0x020C6290);
                Funcs.FUN_020C4E14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6290)) return;
                L_0x020C6290:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6280, 3, true);
                /* ADD */
                var val_020C6436 = ctx.R5;
                var val_020C6436_b = 0u;
                var calc_020C6436 = val_020C6436 + val_020C6436_b;
                ctx.N = (int)calc_020C6436 < 0;
                ctx.Z = calc_020C6436 == 0;
                ctx.C = calc_020C6436 < val_020C6436;
                ctx.V = (int)((val_020C6436 ^ calc_020C6436) & (val_020C6436_b ^ calc_020C6436)) < 0;
                ctx.R0 = calc_020C6436;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980, true);
                ctx.R14 = 0x020C6297u;
                Recomp.PushActiveCall(0x020C6296);
                Funcs.FUN_020C4980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6296)) return;
                L_0x020C6296:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6280, 2, true);
                uint cmp_020C645E = ctx.R0;
                ctx.Z = cmp_020C645E == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C62BA, true);
                    goto L_0x020C62BA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6280, 3, true) + CPUTiming.FetchCycles(0x020C62A0, 5, true);
                // Stack arguments are [SP] = 0 and [SP+4] = R4. With R4 still 1, R3 = 1 << 12 =
                // 0x1000, and the carry takes bit 20 of R4, the last bit shifted out.
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13, ctx.R1);
                /* ADD */
                var val_020C6468 = ctx.R5;
                var val_020C6468_b = 0u;
                var calc_020C6468 = val_020C6468 + val_020C6468_b;
                ctx.V = (int)((val_020C6468 ^ calc_020C6468) & (val_020C6468_b ^ calc_020C6468)) < 0;
                ctx.R0 = calc_020C6468;
                ctx.R2 = 0u;
                var lsl_020C62A4 = ctx.R4 << 12;
                ctx.N = (int)lsl_020C62A4 < 0;
                ctx.Z = lsl_020C62A4 == 0;
                ctx.C = (ctx.R4 & 0x00100000) != 0;
                ctx.R3 = lsl_020C62A4;
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499C, true);
                ctx.R14 = 0x020C62ABu;
                Recomp.PushActiveCall(0x020C62AA);
                Funcs.FUN_020C499C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C62AA)) return;
                L_0x020C62AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C62A0, 4, true);
                // FUN_020C49E8 and then FUN_020C4A2C are each called with the object in R0 and a
                // constant address in R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62D4);
                ctx.R1 = 0x0210CDA8u;
                /* ADD */
                var val_020C648A = ctx.R5;
                var val_020C648A_b = 0u;
                var calc_020C648A = val_020C648A + val_020C648A_b;
                ctx.N = (int)calc_020C648A < 0;
                ctx.Z = calc_020C648A == 0;
                ctx.C = calc_020C648A < val_020C648A;
                ctx.V = (int)((val_020C648A ^ calc_020C648A) & (val_020C648A_b ^ calc_020C648A)) < 0;
                ctx.R0 = calc_020C648A;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C49E8, true);
                ctx.R14 = 0x020C62B3u;
                Recomp.PushActiveCall(0x020C62B2);
                Funcs.FUN_020C49E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C62B2)) return;
                L_0x020C62B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C62A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C62D8);
                ctx.R1 = 0x0210CD78u;
                /* ADD */
                var val_020C648E = ctx.R5;
                var val_020C648E_b = 0u;
                var calc_020C648E = val_020C648E + val_020C648E_b;
                ctx.N = (int)calc_020C648E < 0;
                ctx.Z = calc_020C648E == 0;
                ctx.C = calc_020C648E < val_020C648E;
                ctx.V = (int)((val_020C648E ^ calc_020C648E) & (val_020C648E_b ^ calc_020C648E)) < 0;
                ctx.R0 = calc_020C648E;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
                ctx.R14 = 0x020C62BBu;
                Recomp.PushActiveCall(0x020C62BA);
                Funcs.FUN_020C4A2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C62BA)) return;
                L_0x020C62BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C62A0, 3, true) + 1;
                /* ADD */
                var val_020C6504 = ctx.R5;
                var val_020C6504_b = 0u;
                var calc_020C6504 = val_020C6504 + val_020C6504_b;
                ctx.N = (int)calc_020C6504 < 0;
                ctx.Z = calc_020C6504 == 0;
                ctx.C = calc_020C6504 < val_020C6504;
                ctx.V = (int)((val_020C6504 ^ calc_020C6504) & (val_020C6504_b ^ calc_020C6504)) < 0;
                ctx.R0 = calc_020C6504;
                ctx.R13 = ctx.R13 + 48u;
                var memsrc_020C6514 = ctx.R13;
                var memsrc_020C6514_b = memsrc_020C6514;
                ctx.R3 = Memory.Read32(memsrc_020C6514_b);
                ctx.R4 = Memory.Read32(memsrc_020C6514_b + 4);
                ctx.R5 = Memory.Read32(memsrc_020C6514_b + 8);
                ctx.R6 = Memory.Read32(memsrc_020C6514_b + 12);
                ctx.R7 = Memory.Read32(memsrc_020C6514_b + 16);
                var val_020C654C = Memory.Read32(memsrc_020C6514_b + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memsrc_020C6514_b, 6, false);
                ctx.R13 = memsrc_020C6514 + 24u;
                // A popped return address equal to the entry one, ignoring bit 0, means a plain
                // return. Any other address that names a label in this method continues there.
                Scheduler.Cycles += CPUTiming.JumpCycles(val_020C654C, (val_020C654C & 1) != 0);
                if ((val_020C654C & 0xfffffffe) == code_020C6158_bit_mode) goto L_Return;
                switch (val_020C654C & 0xfffffffe)
                {
                    case 0x020C618Au:
                        goto L_0x020C618A;
                    case 0x020C618Cu:
                        goto L_0x020C618C;
                    case 0x020C61C6u:
                        goto L_0x020C61C6;
                    case 0x020C6222u:
                        goto L_0x020C6222;
                    case 0x020C622Cu:
                        goto L_0x020C622C;
                    case 0x020C622Eu:
                        goto L_0x020C622E;
                    case 0x020C623Eu:
                        goto L_0x020C623E;
                    case 0x020C624Eu:
                        goto L_0x020C624E;
                    case 0x020C6256u:
                        goto L_0x020C6256;
                    case 0x020C625Eu:
                        goto L_0x020C625E;
                    case 0x020C626Cu:
                        goto L_0x020C626C;
                    case 0x020C6278u:
                        goto L_0x020C6278;
                    case 0x020C627Cu:
                        goto L_0x020C627C;
                    case 0x020C62BAu:
                        goto L_0x020C62BA;
                }
                // Any other address from 0x020C615A up to 0x020C62DB throws JumpError. The
                // unsigned subtraction makes addresses below the start wrap to large values that
                // fail the test; 0x020C6200 gives 0xA6, which is inside.
                if ((val_020C654C & 0xfffffffe) - 0x020C615Au < 0x182u)
                    throw Recomp.JumpError("FUN_020C6158", 0x020C62BE, val_020C654C);
                // An address outside the method goes to IndirectJump, and then TailJump gets the
                // LR value read before that jump and the entry return address.
                var tmpLr_020C6158 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, val_020C654C);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmpLr_020C6158, code_020C6158_bit_mode);
                // Reached by a plain return and after the tail jump. CPSR bit 5, the Thumb state
                // bit, is set from bit 0 of the popped address, so 0x020C6167 sets it and
                // 0x020C6166 clears it.
                L_Return:
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (val_020C654C & 1) << 5, 0xff);
            }
        }
    }
}
