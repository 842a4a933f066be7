/*
 * Emulates one guest Thumb routine. Unless bit 12 of the word at 0x0219c078+116 is set, or the
 * pointer at +88 is null, it splits the result of FUN_0207654C into a low half and a count. It
 * gets a pointer from FUN_02026998 given count*4 and hands the low half, that pointer and the
 * count to FUN_02076588. It then walks the record list hanging off offset 20 of the +88 object,
 * updating qualifying records using the incoming R0 value. Afterwards the table goes to
 * FUN_02026CE8 and R0 to FUN_020BDA54.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02061F2C(RecompContext ctx) {
            Recomp.NoteEntry(0x02061f2c);
            // Return address with the Thumb bit cleared. The epilogue compares the popped R14
            // against it to decide whether this is an ordinary return to the caller.
            var _unwind_resume = ctx.R14 & 0xfffffffe;
            // On re-entry with a pending resume, the prologue is skipped and control jumps to the
            // label whose guest address matches. The registers and the guest stack must then
            // already hold what that label expects.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02061f42)) goto _l0;
                if (Recomp.TakePendingResume(0x02061f44)) goto _l1;
                if (Recomp.TakePendingResume(0x02061f58)) goto _l2;
                if (Recomp.TakePendingResume(0x02061f72)) goto _l3;
                if (Recomp.TakePendingResume(0x02061f80)) goto _l4;
                if (Recomp.TakePendingResume(0x02061f8c)) goto _l5;
                if (Recomp.TakePendingResume(0x02061fb2)) goto _l6;
                if (Recomp.TakePendingResume(0x02061fc0)) goto _l7;
                if (Recomp.TakePendingResume(0x02061fc8)) goto _l8;
                if (Recomp.TakePendingResume(0x02061fe6)) goto _l9;
                if (Recomp.TakePendingResume(0x02061fee)) goto _l10;
                if (Recomp.TakePendingResume(0x02061ff0)) goto _l11;
                if (Recomp.TakePendingResume(0x02061ff8)) goto _l12;
                if (Recomp.TakePendingResume(0x02061ffa)) goto _l13;
                if (Recomp.TakePendingResume(0x02062004)) goto _l14;
                if (Recomp.TakePendingResume(0x0206200a)) goto _l15;
            }
            // Cycle costs are charged to the scheduler as each block of guest instructions is
            // fetched. Pending events are serviced once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f20, 9, true);
            Recomp.NoteBlock(ctx, 0x02061f2c);
            if (Scheduler.Cycles >= Scheduler.NextEvent ) Recomp.HandleEvents(ctx, 0x02061f2c);
            // Emulates PUSH {R3-R7, LR}: six words are stored upward from SP-24, so R3 sits at the
            // lowest address and R14 at SP-4.
            var r13_1 = ctx.R13;
            var r13_2 = r13_1 - 24;
            Write32(r13_2 + 0, ctx.R3);
            Write32(r13_2 + 4, ctx.R4);
            Write32(r13_2 + 8, ctx.R5);
            Write32(r13_2 + 12, ctx.R6);
            Write32(r13_2 + 16, ctx.R7);
            Write32(r13_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, true);
            ctx.R13 = r13_1 - 24;
            // The 16 extra bytes hold locals: [SP+0] the low half as a word, [SP+4] the mask 2,
            // and [SP+8..SP+15] two halfword copies of the FUN_0207654C result.
            ctx.R13 -= 16;
            // R6 keeps the incoming R0 across all calls. It is the second argument of the virtual
            // call, decides bit 1 of each record's flags and goes to FUN_020BDA54 at the end.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062010);
            // 0x0219c078 is the literal from the pool at 0x02062010. Bit 12 (0x1 << 12 = 0x1000)
            // of the word at offset 116 is tested.
            ctx.R0 = 0x0219c078;
            ctx.R1 = (uint)Word(ctx.R0 + 116);
            ctx.R0 = 0x1;
            ctx.R0 = ctx.R0 << 12;
            var r0_1 = ctx.R0 & ctx.R1;
            ctx.Z = r0_1 == 0;
            // R0 becomes 1 when the bit is set and 0 when it is clear. The nonzero case then goes
            // straight to the epilogue with no calls made.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061f42, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f20, 1, true) + CPUTiming.FetchCycles(0x02061f40, 1, true);
                ctx.R0 = 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061f44, true);
                goto _l1;
            }
        _l0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f40, 1, true);
            ctx.R0 = 0x0;
        _l1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f40, 2, true);
            // Only Z is read after this compare with zero. N, C and V are still written because
            // the emulated CMP sets all four.
            var r0_2 = ctx.R0;
            var r1_1 = 0u;
            var r0_3 = r0_2 - r1_1;
            ctx.N = (int)(r0_3) < 0;
            ctx.Z = r0_3 == 0;
            ctx.C = r0_2 >= r1_1;
            ctx.V = (((r0_2) ^ (r1_1)) & ((r0_2) ^ (r0_3))) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206200a, true);
                goto _l15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062010);
            ctx.R0 = 0x0219c078;
            // A null pointer at offset 88 also returns at once, before any call.
            ctx.R0 = (uint)Word(ctx.R0 + 88);
            var r0_4 = ctx.R0;
            var r1_2 = 0u;
            var r0_5 = r0_4 - r1_2;
            ctx.N = (int)(r0_5) < 0;
            ctx.Z = r0_5 == 0;
            ctx.C = r0_4 >= r1_2;
            ctx.V = (((r0_4) ^ (r1_2)) & ((r0_4) ^ (r0_5))) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206200a, true);
                goto _l15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062010);
            ctx.R0 = 0x0219c078;
            // The halfword at offset 30 is the sole argument to FUN_0207654C. Its 32-bit R0 result
            // is split below.
            ctx.R0 = Halfword(ctx.R0 + 30);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207654c, true);
            // R14 gets the Thumb return address, which is the call site plus one, and
            // PushActiveCall records the call site. After the call, an unwinding in progress
            // either resumes at this site or abandons the function. The same pattern repeats at
            // each direct call below.
            ctx.R14 = 0x02061f59;
            Recomp.PushActiveCall(0x02061f58);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061f58)) return;
        _l2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f40, 4, true) + CPUTiming.FetchCycles(0x02061f60, 6, true);
            // The result is stored as two halfwords at SP+8 and SP+10, then reloaded into copies
            // at SP+12 and SP+14, so R5 ends as the high half. Example: 0x00050003 gives low half
            // 3 and R5 = 5.
            ctx.R4 = ctx.R13 + 8;
            Write16(ctx.R4 + 0, (ushort)ctx.R0);
            ctx.R0 = ctx.R0 >> 16;
            Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 0);
            Write16(ctx.R4 + 4, (ushort)ctx.R0);
            ctx.R5 = Halfword(ctx.R4 + 2);
            Write16(ctx.R4 + 6, (ushort)ctx.R5);
            var r5_1 = ctx.R5;
            var r0_7 = 0u;
            var r0_8 = r5_1 - r0_7;
            ctx.Z = r0_8 == 0;
            ctx.V = (((r5_1) ^ (r0_7)) & ((r5_1) ^ (r0_8))) >> 31 != 0;
            // A zero count skips the table work and the list walk and goes directly to
            // FUN_020BDA54.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02062004, true);
                goto _l14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f60, 3, true);
            // R5*4 is passed to FUN_02026998, so count 5 passes 20. C takes bit 30 of R5, the last
            // bit shifted out by LSLS #2.
            var r0_9 = ctx.R5 << 2;
            ctx.N = (int)(r0_9) < 0;
            ctx.Z = r0_9 == 0;
            ctx.C = ((ctx.R5 >> 30) & 0x1) != 0;
            ctx.R0 = r0_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02061f73;
            Recomp.PushActiveCall(0x02061f72);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061f72)) return;
        _l3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f60, 7, true);
            // R7 holds the returned pointer for the rest of the routine. It indexes 4-byte entries
            // in the loop and is passed to FUN_02026CE8 afterwards.
            ctx.R7 = ctx.R0;
            ctx.R0 = Halfword(ctx.R4 + 4);
            ctx.R1 = ctx.R7;
            var r5_2 = ctx.R5;
            var r2_1 = 0u;
            var r2_2 = r5_2 + r2_1;
            ctx.N = (int)(r2_2) < 0;
            ctx.Z = r2_2 == 0;
            ctx.C = r2_2 < r5_2;
            ctx.V = (((r5_2) ^ (r2_2)) & ((r2_1) ^ (r2_2))) >> 31 != 0;
            ctx.R2 = r2_2;
            // FUN_02076588 receives the low half in R0, the pointer in R1 and the count in R2. The
            // low half is also parked at [SP+0] for use inside the loop.
            Write32(ctx.R13 + 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076588, true);
            ctx.R14 = 0x02061f81;
            Recomp.PushActiveCall(0x02061f80);
            Funcs.FUN_02076588(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061f80)) return;
        _l4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f80, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062010);
            ctx.R0 = 0x0219c078;
            ctx.R0 = (uint)Word(ctx.R0 + 88);
            // R4 starts at the word at offset 20 of the +88 object. It then follows the link at
            // offset 12 of each record until it reads zero.
            ctx.R4 = (uint)Word(ctx.R0 + 20);
            // [SP+4] = 2 is the mask later cleared from each record's flag halfword before the new
            // bit 1 is ORed in.
            ctx.R0 = 0x2;
            Write32(ctx.R13 + 4, ctx.R0);
            // The loop is entered at its test, so an empty list (R4 = 0) skips the body entirely.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ffa, true);
            goto _l13;
        _l5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f80, 4, true);
            Recomp.NoteBlock(ctx, 0x02061f8c);
            if (Scheduler.Cycles >= Scheduler.NextEvent ) Recomp.HandleEvents(ctx, 0x02061f8c);
            // A record is skipped unless the halfword at offset 32 equals 0x1007, which is loaded
            // from the pool at 0x02062014.
            ctx.R1 = (uint)Halfword(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02062014);
            ctx.R0 = 0x1007;
            var r1_3 = ctx.R1 - ctx.R0;
            ctx.Z = r1_3 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff8, true);
                goto _l12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f80, 3, true);
            // The halfword at offset 34 is a one-based index into the table. Any value above the
            // count, compared unsigned, skips the record.
            ctx.R1 = (uint)Halfword(ctx.R4 + 34);
            var r1_4 = ctx.R1;
            var r5_3 = ctx.R5;
            var r1_5 = r1_4 - r5_3;
            ctx.Z = r1_5 == 0;
            ctx.C = r1_4 >= r5_3;
            // C set with Z clear is the unsigned-higher test, so an index equal to the count still
            // passes.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff8, true);
                goto _l12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061f80, 3, true) + CPUTiming.FetchCycles(0x02061fa0, 3, true);
            // The entry address is table + index*4 - 4, so index 2 reads the halfword at table+4.
            // The record continues only when that halfword is 4.
            ctx.R0 = ctx.R1 << 2;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R0 -= 4;
            ctx.R0 = Halfword(ctx.R0);
            var r0_10 = ctx.R0 - 4;
            ctx.Z = r0_10 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff8, true);
                goto _l12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fa0, 6, true);
            // FUN_020C9E64 gets 0x17 and low half + index - 1, so low half 3 with index 2 passes
            // 4. A nonzero result skips the record.
            ctx.R2 = (uint)Word(ctx.R13);
            ctx.R0 = 0x17;
            ctx.R1 = ctx.R2 + ctx.R1;
            var r1_6 = ctx.R1;
            var r2_3 = 0x1u;
            var r1_7 = r1_6 - r2_3;
            ctx.N = (int)(r1_7) < 0;
            ctx.Z = r1_7 == 0;
            ctx.C = r1_6 >= r2_3;
            ctx.V = (((r1_6) ^ (r2_3)) & ((r1_6) ^ (r1_7))) >> 31 != 0;
            ctx.R1 = r1_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
            ctx.R14 = 0x02061fb3;
            Recomp.PushActiveCall(0x02061fb2);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061fb2)) return;
        _l6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fa0, 2, true);
            var r0_11 = ctx.R0;
            ctx.Z = r0_11 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff8, true);
                goto _l12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fa0, 5, true);
            // This is a virtual call. R2 is the function pointer at offset 16 of the table
            // addressed by the record's first word. It is called with the record in R0 and R6 in
            // R1, and LookupFunc maps that guest address to its host function.
            ctx.R0 = ctx.R4;
            ctx.R2 = (uint)Word(ctx.R0 + 0);
            var r6_1 = ctx.R6;
            var r0_12 = 0x0u;
            var r0_13 = r6_1 + r0_12;
            ctx.N = (int)(r0_13) < 0;
            ctx.Z = r0_13 == 0;
            ctx.C = r0_13 < r6_1;
            ctx.V = (((r6_1) ^ (r0_13)) & ((r0_12) ^ (r0_13))) >> 31 != 0;
            ctx.R1 = r0_13;
            ctx.R2 = (uint)Word(ctx.R2 + 16);
            var r2_4 = ctx.R2;
            ctx.R14 = 0x02061fc1;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_4, (r2_4 & 1) != 0);
            ctx.R14 = 0x02061fc1;
            Recomp.LookupFunc(r2_4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061fc0)) return;
        _l7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fc0, 3, true);
            // R2 = 1 when R6 is nonzero, else 0.
            ctx.R2 = 0x1;
            var r6_2 = ctx.R6;
            ctx.Z = r6_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061fc8, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fc0, 1, true);
                ctx.R2 = 0x0;
            }
        _l8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fc0, 11, true);
            // Bit 1 of the halfword at offset 36 is replaced by R2. The mask 2 from [SP+4] is
            // cleared, then R2's low bit is moved to bit 1 by shifting left 31 and right 30.
            // Example: flags 0x0005 become 0x0007 when R6 is nonzero, and 0x0007 becomes 0x0005
            // when R6 is zero.
            ctx.R0 = (uint)Halfword(ctx.R4 + 36);
            ctx.R1 = (uint)Word(ctx.R13 + 4);
            ctx.R0 = ~ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R2 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 30;
            ctx.R0 = ctx.R1 | ctx.R0;
            Write16(ctx.R4 + 36, (ushort)ctx.R0);
            var r6_3 = ctx.R6;
            ctx.Z = r6_3 == 0;
            // A zero R6 calls FUN_020C0274(record, 0). A nonzero R6 calls FUN_020C0274(record, 1)
            // and then FUN_0205D8F0(record + 0x44).
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff0, true);
                goto _l11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fc0, 1, true) + CPUTiming.FetchCycles(0x02061fe0, 3, true);
            var r4_1 = ctx.R4;
            var r0_14 = 0x0u;
            var r0_15 = r4_1 + r0_14;
            ctx.C = r0_15 < r4_1;
            ctx.V = (((r4_1) ^ (r0_15)) & ((r0_14) ^ (r0_15))) >> 31 != 0;
            ctx.R0 = r0_15;
            var r1_8 = 0x1u;
            ctx.N = (int)(r1_8) < 0;
            ctx.Z = r1_8 == 0;
            ctx.R1 = r1_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0274, true);
            ctx.R14 = 0x02061fe7;
            Recomp.PushActiveCall(0x02061fe6);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061fe6)) return;
        _l9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 4, true);
            ctx.R0 = ctx.R4;
            var r0_16 = ctx.R0;
            var r1_9 = 0x44u;
            var r0_17 = r0_16 + r1_9;
            ctx.N = (int)(r0_17) < 0;
            ctx.Z = r0_17 == 0;
            ctx.C = r0_17 < r0_16;
            ctx.V = (((r0_16) ^ (r0_17)) & ((r1_9) ^ (r0_17))) >> 31 != 0;
            ctx.R0 = r0_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d8f0, true);
            ctx.R14 = 0x02061fef;
            Recomp.PushActiveCall(0x02061fee);
            Funcs.FUN_0205D8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061fee)) return;
        _l10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 1, true);
            // Both branches rejoin at the next-record step.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061ff8, true);
            goto _l12;
        _l11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 4, true);
            var r4_2 = ctx.R4;
            var r0_18 = 0x0u;
            var r0_19 = r4_2 + r0_18;
            ctx.C = r0_19 < r4_2;
            ctx.V = (((r4_2) ^ (r0_19)) & ((r0_18) ^ (r0_19))) >> 31 != 0;
            ctx.R0 = r0_19;
            var r1_10 = 0x0u;
            ctx.N = (int)(r1_10) < 0;
            ctx.Z = r1_10 == 0;
            ctx.R1 = r1_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c0274, true);
            ctx.R14 = 0x02061ff9;
            Recomp.PushActiveCall(0x02061ff8);
            Funcs.FUN_020C0274(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02061ff8)) return;
        _l12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 1, true);
            // Advance to the next record through the link at offset 12.
            ctx.R4 = (uint)Word(ctx.R4 + 12);
        _l13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 2, true);
            var r4_3 = ctx.R4;
            ctx.Z = r4_3 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02061f8c, true);
                goto _l5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02061fe0, 1, true) + CPUTiming.FetchCycles(0x02062000, 2, true);
            // After the walk, the table pointer alone is passed to FUN_02026CE8.
            var r7_1 = ctx.R7;
            var r0_20 = 0x0u;
            var r0_21 = r7_1 + r0_20;
            ctx.N = (int)(r0_21) < 0;
            ctx.Z = r0_21 == 0;
            ctx.C = r0_21 < r7_1;
            ctx.V = (((r7_1) ^ (r0_21)) & ((r0_20) ^ (r0_21))) >> 31 != 0;
            ctx.R0 = r0_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x02062005;
            Recomp.PushActiveCall(0x02062004);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02062004)) return;
        _l14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02062000, 3, true);
            // Reached from the end of the walk or from the zero-count branch. R6 is passed to
            // FUN_020BDA54, and its R0 result is left for the caller since the epilogue does not
            // touch R0.
            var r6_4 = ctx.R6;
            var r0_22 = 0x0u;
            var r0_23 = r6_4 + r0_22;
            ctx.N = (int)(r0_23) < 0;
            ctx.Z = r0_23 == 0;
            ctx.C = r0_23 < r6_4;
            ctx.V = (((r6_4) ^ (r0_23)) & ((r0_22) ^ (r0_23))) >> 31 != 0;
            ctx.R0 = r0_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bda54, true);
            ctx.R14 = 0x0206200b;
            Recomp.PushActiveCall(0x0206200a);
            Funcs.FUN_020BDA54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206200a)) return;
        // On the two early exits R0 is left as 1 when bit 12 was set, or as 0 when the pointer at
        // +88 was null.
        _l15:
            uint r13_3;
            uint r13_4;
            uint r14_1;
            uint r14_2;
            // Emulates ADD SP,#16 followed by POP {R3-R7, PC}. The do/while(false) lets a matching
            // return break out to the CPSR update.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02062000, 2, true);
                ctx.R13 += 16;
                r13_3 = ctx.R13;
                r13_4 = r13_3;
                ctx.R3 = Read32(r13_4 + 0);
                ctx.R4 = Read32(r13_4 + 4);
                ctx.R5 = Read32(r13_4 + 8);
                ctx.R6 = Read32(r13_4 + 12);
                ctx.R7 = Read32(r13_4 + 16);
                r14_1 = Read32(r13_4 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 6, false);
                ctx.R13 = r13_3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A return address equal to the one captured at entry is a normal return to the
                // caller.
                if ((r14_1 & 0xFFFFFFFE) == _unwind_resume) {
                    break;
                }
                var _tgt = r14_1 & 0xFFFFFFFE;
                // Any other popped address that matches a label in this routine resumes there. An
                // address inside the routine's range with no label throws a jump error. Anything
                // outside is dispatched as an indirect jump, then a tail jump passing the entry
                // return address.
                switch (_tgt) {
                    case 0x02061f42: goto _l0;
                    case 0x02061f44: goto _l1;
                    case 0x02061f8c: goto _l5;
                    case 0x02061fc0: goto _l7;
                    case 0x02061fc8: goto _l8;
                    case 0x02061ff0: goto _l11;
                    case 0x02061ff8: goto _l12;
                    case 0x02061ffa: goto _l13;
                    case 0x02062004: goto _l14;
                    case 0x0206200a: goto _l15;
                }
                if (_tgt >= 0x02061f2e && _tgt <= 0x02062017) {
                    throw Recomp.JumpError("FUN_02061F2C", 0x0206200c, r14_1);
                }
                r14_2 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_1);
                Recomp.TailJump(ctx, r14_2, _unwind_resume);
            } while (false);
            // The Thumb state bit (CPSR bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (r14_1 & 0x1) << 5, 0xff);
        }
    }
}
