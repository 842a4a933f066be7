/*
 * Scans a run of 4-byte entries in the table at 0x020FE168 and keeps the position of each entry
 * that passes its checks. The scan starts at the signed index in the first byte of the structure
 * passed in R1 and covers as many entries as its signed second byte says. Kept positions go into a
 * 32-byte stack buffer and are counted in the word at 0x021324D0+36. Each entry's fourth byte
 * picks one of seven tests from a halfword jump table, and a last FUN_020C9EE4 call keyed by its
 * third byte can still reject it. When anything was kept, it allocates count*24 bytes through
 * FUN_02026998, fills one 24-byte record per kept entry, derives the words at +16 and +20 of the
 * same global block, stores three fixed words and returns 0 in R0; with nothing kept it returns
 * 0xFFFFFF9D. Cycle costs are added to Cycles throughout, and every call is bracketed so that an
 * unwinding callee can later resume this method after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203EF1C(RecompContext ctx)
        {
            // Records entry and keeps the caller's return address with the Thumb bit cleared; the
            // epilogue compares the popped return address against it to tell a plain return from a
            // jump elsewhere.
            Recomp.NoteEntry(0x0203EF1C);
            var __entryP = ctx.R14 & ~1u;
            // When an earlier run of this method unwound from inside a call, the pending resume
            // point is taken here and control jumps straight to that label, skipping the prologue,
            // so the code relies on ctx and the stack frame still holding the values they had when
            // the run unwound.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203EF32)) goto __pending_0x0203EF32;
                if (Recomp.TakePendingResume(0x0203EF44)) goto __pending_0x0203EF44;
                if (Recomp.TakePendingResume(0x0203EF7A)) goto __pending_0x0203EF7A;
                if (Recomp.TakePendingResume(0x0203EF82)) goto __pending_0x0203EF82;
                if (Recomp.TakePendingResume(0x0203EF8E)) goto __pending_0x0203EF8E;
                if (Recomp.TakePendingResume(0x0203EF94)) goto __pending_0x0203EF94;
                if (Recomp.TakePendingResume(0x0203EF9C)) goto __pending_0x0203EF9C;
                if (Recomp.TakePendingResume(0x0203EFA2)) goto __pending_0x0203EFA2;
                if (Recomp.TakePendingResume(0x0203EFAA)) goto __pending_0x0203EFAA;
                if (Recomp.TakePendingResume(0x0203EFB0)) goto __pending_0x0203EFB0;
                if (Recomp.TakePendingResume(0x0203EFB8)) goto __pending_0x0203EFB8;
                if (Recomp.TakePendingResume(0x0203EFC4)) goto __pending_0x0203EFC4;
                if (Recomp.TakePendingResume(0x0203EFCA)) goto __pending_0x0203EFCA;
                if (Recomp.TakePendingResume(0x0203EFD2)) goto __pending_0x0203EFD2;
                if (Recomp.TakePendingResume(0x0203EFD8)) goto __pending_0x0203EFD8;
                if (Recomp.TakePendingResume(0x0203EFE0)) goto __pending_0x0203EFE0;
                if (Recomp.TakePendingResume(0x0203EFE4)) goto __pending_0x0203EFE4;
                if (Recomp.TakePendingResume(0x0203EFE8)) goto __pending_0x0203EFE8;
                if (Recomp.TakePendingResume(0x0203EFF2)) goto __pending_0x0203EFF2;
                if (Recomp.TakePendingResume(0x0203EFFA)) goto __pending_0x0203EFFA;
                if (Recomp.TakePendingResume(0x0203F010)) goto __pending_0x0203F010;
                if (Recomp.TakePendingResume(0x0203F012)) goto __pending_0x0203F012;
                if (Recomp.TakePendingResume(0x0203F02A)) goto __pending_0x0203F02A;
                if (Recomp.TakePendingResume(0x0203F032)) goto __pending_0x0203F032;
                if (Recomp.TakePendingResume(0x0203F03C)) goto __pending_0x0203F03C;
                if (Recomp.TakePendingResume(0x0203F048)) goto __pending_0x0203F048;
                if (Recomp.TakePendingResume(0x0203F052)) goto __pending_0x0203F052;
                if (Recomp.TakePendingResume(0x0203F098)) goto __pending_0x0203F098;
                if (Recomp.TakePendingResume(0x0203F0AC)) goto __pending_0x0203F0AC;
                if (Recomp.TakePendingResume(0x0203F0B6)) goto __pending_0x0203F0B6;
                if (Recomp.TakePendingResume(0x0203F0BE)) goto __pending_0x0203F0BE;
                if (Recomp.TakePendingResume(0x0203F0CA)) goto __pending_0x0203F0CA;
                if (Recomp.TakePendingResume(0x0203F0DC)) goto __pending_0x0203F0DC;
            }
            // Charges the fetch cost of this block's instructions before running them; once the
            // running total reaches NextEvent, scheduled events are handled first with this
            // block's address.
            Cycles += CPUTiming.FetchCycles(0x0203EF00, 2, true) + CPUTiming.FetchCycles(0x0203EF20, 9, true);
            Recomp.NoteBlock(ctx, 0x0203EF1C);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0203EF1C);
            // Pushes R4-R7 and LR in ascending address order, the same layout the epilogue pops
            // back: R4 at the lowest word, LR at offset 16.
            var oldR13 = ctx.R13;
            var newR13 = oldR13 - (uint)(5 * 4);
            Write32(newR13 + 0, ctx.R4);
            Write32(newR13 + 4, ctx.R5);
            Write32(newR13 + 8, ctx.R6);
            Write32(newR13 + 12, ctx.R7);
            Write32(newR13 + 16, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(newR13, 5, true);
            ctx.R13 = oldR13 - (uint)(5 * 4);
            // Reserves a 44-byte frame below the 20 saved bytes: SP+0 keeps the argument pointer,
            // SP+4 the per-entry keep flag, SP+8 an argument value for one test, and SP+12..SP+43
            // a 32-byte buffer of kept positions.
            ctx.R13 -= 44u;
            // R5 counts kept positions and is also the write index into the buffer at SP+12.
            ctx.R5 = 0U;
            ctx.R0 = ctx.R1;
            // The argument's first byte is read as signed and kept in R7 as the base entry index,
            // so 0xFF gives -1 and the scan starts one entry before position 0 of the table.
            ctx.R7 = (uint)(sbyte)Read8(ctx.R0 + ctx.R5);
            // Only the cost of loading the constant from the literal pool is charged; the constant
            // itself is written inline on the next line.
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E0);
            ctx.R0 = 0x021324D0U;
            Write32(ctx.R13 + 0, ctx.R1);
            // Clears the shared kept-entry count at 0x021324D0+36 before the scan; later code
            // reads this word as the record count.
            Write32(ctx.R0 + 36, ctx.R5);
            ctx.R1 = 0U;
            ctx.R4 = ctx.R5;
            ctx.R0 = ctx.R13 + 0xCU;
            // Zero-fills the 32-byte buffer one byte at a time: R4 is 0, R1 runs 0..31, and the
            // signed less-than test against 32 repeats until R1 reaches 32.
            __pending_0x0203EF32:
            Cycles += CPUTiming.FetchCycles(0x0203EF20, 4, true);
            Recomp.NoteBlock(ctx, 0x0203EF32);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0203EF32);
            Write8(ctx.R0 + ctx.R1, (byte)ctx.R4);
            ctx.R1++;
            // Only N and V are computed because blt tests N != V; for R1 from 1 to 31 the
            // difference is negative, so the loop continues.
            ctx.N = (((int)ctx.R1 - (int)32) & 0x80000000) != 0;
            ctx.V = (((int)ctx.R1 ^ (int)32) & ((int)ctx.R1 ^ (int)((int)ctx.R1 - (int)32)) & 0x80000000) != 0;
            // blt
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EF32, true);
                goto __pending_0x0203EF32;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EF20, 3, true) + CPUTiming.FetchCycles(0x0203EF40, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E4);
            // The word at SP+8 ends as 0x32F - 0x9C = 0x293; one of the tests later passes it to
            // FUN_020C9EE4.
            ctx.R0 = 0x32FU;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 -= 0x9CU;
            Write32(ctx.R13 + 8, ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x0203F012, true);
            // Enters the scan at its loop condition, so an argument whose second byte is 0 or
            // negative skips the body entirely.
            goto __pending_0x0203F012;
            // Start of the per-entry body, with R4 as the scan position i; the keep flag at SP+4
            // is set to 1 first, which stays in force only for an entry whose fourth byte is zero.
            __pending_0x0203EF44:
            Cycles += CPUTiming.FetchCycles(0x0203EF40, 9, true);
            Recomp.NoteBlock(ctx, 0x0203EF44);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0203EF44);
            ctx.R0 = 1U;
            Write32(ctx.R13 + 4, ctx.R0);
            // Entry address = 0x020FE168 + (i + R7) * 4; for R7 = 2 and i = 3 that is 0x020FE168 +
            // 20 = 0x020FE17C. R6 keeps it for the final third-byte check.
            ctx.R0 = ctx.R4 + ctx.R7;
            ctx.R1 = ctx.R0 << 2;
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E8);
            ctx.R0 = 0x020FE168U;
            ctx.R6 = ctx.R0 + ctx.R1;
            // The entry's fourth byte selects the test; 0 leaves the flag at 1 and goes straight
            // to the final check.
            ctx.R1 = Read8(ctx.R6 + 3);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EF40, 4, true);
            // Any nonzero selector clears the flag first, and selectors above 7 (unsigned compare,
            // taken as bhi) go to the final check with the flag left at 0.
            ctx.R0 = 0U;
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.Z = ctx.R1 == 7;
            ctx.C = ctx.R1 >= 7;
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EF40, 1, true) + CPUTiming.FetchCycles(0x0203EF60, 5, true);
            // Reads a signed halfword offset from the table that begins at 0x0203EF6A, indexed by
            // selector * 2, and adds it to 0x0203EF6C; selector 1 reads the halfword at
            // 0x0203EF6C. The shift left then arithmetic shift right by 16 sign-extends the
            // offset.
            var doubledIndex = ctx.R1 + ctx.R1;
            ctx.V = (int)((ctx.R1 ^ doubledIndex) & (ctx.R1 ^ doubledIndex)) < 0;
            ctx.R0 = doubledIndex;
            ctx.R0 += 0x0203EF64U;
            ctx.R0 = Halfword(ctx.R0 + 6);
            ctx.R0 <<= 16;
            var temp0 = (uint) ((int) ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = temp0;
            var target1 = 0x0203EF6Cu + ctx.R0;
            Cycles += CPUTiming.JumpCycles(target1, true);
            // The computed target must be one of the seven test labels below; any other value read
            // from the table throws a switch error carrying this jump's address.
            switch ((target1 & ~1u))
            {
                case 0x0203EF7A:
                    goto __pending_0x0203EF7A;
                case 0x0203EF94:
                    goto __pending_0x0203EF94;
                case 0x0203EFA2:
                    goto __pending_0x0203EFA2;
                case 0x0203EFB0:
                    goto __pending_0x0203EFB0;
                case 0x0203EFCA:
                    goto __pending_0x0203EFCA;
                case 0x0203EFD8:
                    goto __pending_0x0203EFD8;
                case 0x0203EFE8:
                    goto __pending_0x0203EFE8;
                default:
                    throw Recomp.SwitchError("FUN_0203EF1C", 0x0203EF68, target1);
            }
            // Test that calls FUN_020C9EE4 with R0 = 0xB and R1 = 0xA, and keeps the entry only if
            // that result is at least 2 (unsigned) and a second call with the value saved at SP+8
            // returns nonzero.
            __pending_0x0203EF7A:
            Cycles += CPUTiming.FetchCycles(0x0203EF60, 3, true) + CPUTiming.FetchCycles(0x0203EF80, 1, true);
            ctx.R0 = 0xBU;
            ctx.R1 = 0xAU;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            // LR is set to the address after the call with bit 0 set to mark Thumb state; the
            // active-call push and pop let an unwinding callee resume here, and when TryResumeAt
            // declines, the method returns with the unwind still in progress.
            ctx.R14 = 0x0203EF83;
            Recomp.PushActiveCall(0x0203EF82);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EF82))
                    return;
            }
            __pending_0x0203EF82:
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 2, true);
            // bcc branches when the result is below 2 unsigned, so results 0 and 1 reject the
            // entry with the flag still 0.
            ctx.C = ctx.R0 >= 2;
            ctx.V = (((int) ctx.R0 ^ (int) 2) & ((int) ctx.R0 ^ (int) ctx.R0 - (int) 2) & 0x80000000) != 0;
            // bcc
            if (!ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 4, true);
            // Passes the value 0x293 stored at SP+8 in the prologue as R0, with R1 = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EF8F;
            Recomp.PushActiveCall(0x0203EF8E);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EF8E))
                    return;
            }
            __pending_0x0203EF8E:
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 2, true);
            // A zero result rejects; any other result goes to the label that sets the keep flag to
            // 1.
            ctx.Z = ctx.R0 == 0;
            // beq
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0203EFE4, true);
            goto __pending_0x0203EFE4;
            // Test that keeps the entry when FUN_020C9EE4(0x32F, 0) returns nonzero.
            __pending_0x0203EF94:
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E4);
            ctx.R0 = 0x32FU;
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EF9D;
            Recomp.PushActiveCall(0x0203EF9C);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EF9C))
                    return;
            }
            __pending_0x0203EF9C:
            Cycles += CPUTiming.FetchCycles(0x0203EF80, 2, true);
            ctx.Z = ctx.R0 == 0;
            // beq
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0203EFE4, true);
            goto __pending_0x0203EFE4;
            // Test that keeps the entry when FUN_020C9E64(0x35, 0) returns nonzero; no other test
            // calls FUN_020C9E64.
            __pending_0x0203EFA2:
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 4, true);
            ctx.R0 = 0x35U;
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9E64U, true);
            ctx.R14 = 0x0203EFAB;
            Recomp.PushActiveCall(0x0203EFAA);
            FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFAA))
                    return;
            }
            __pending_0x0203EFAA:
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0203EFE4, true);
            goto __pending_0x0203EFE4;
            // Same two-step test as the 0xA variant, but the first call uses R1 = 0x17 and the
            // second passes 0x32F directly instead of the word at SP+8.
            __pending_0x0203EFB0:
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 4, true);
            ctx.R0 = 0xBU;
            ctx.R1 = 0x17U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EFB9;
            Recomp.PushActiveCall(0x0203EFB8);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFB8))
                    return;
            }
            __pending_0x0203EFB8:
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 2, true);
            ctx.C = ctx.R0 >= 2;
            ctx.V = (((int) ctx.R0 ^ (int) 2) & ((int) ctx.R0 ^ (int) ctx.R0 - (int) 2) & 0x80000000) != 0;
            // bcc
            if (!ctx.C)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFA0, 2, true) + CPUTiming.FetchCycles(0x0203EFC0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E4);
            ctx.R0 = 0x32FU;
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EFC5;
            Recomp.PushActiveCall(0x0203EFC4);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFC4))
                    return;
            }
            __pending_0x0203EFC4:
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0203EFE4, true);
            goto __pending_0x0203EFE4;
            // Test with inverted sense: it keeps the entry only when FUN_020C9EE4(0x14B, 0)
            // returns zero.
            __pending_0x0203EFCA:
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0EC);
            ctx.R0 = 0x14BU;
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EFD3;
            Recomp.PushActiveCall(0x0203EFD2);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFD2))
                    return;
            }
            __pending_0x0203EFD2:
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 2, true);
            // bne rejects on a nonzero result, the opposite of the next test, which makes the same
            // call.
            ctx.Z = ctx.R0 == 0;
            // bne
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 1, true);
            Cycles += CPUTiming.JumpCycles(0x0203EFE4, true);
            goto __pending_0x0203EFE4;
            // Test that keeps the entry when FUN_020C9EE4(0x14B, 0) returns nonzero; a nonzero
            // result falls through into the flag-setting label below.
            __pending_0x0203EFD8:
            Cycles += CPUTiming.FetchCycles(0x0203EFC0, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0EC);
            ctx.R0 = 0x14BU;
            ctx.R1 = 0U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R1 = ctx.R1;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EFE1;
            Recomp.PushActiveCall(0x0203EFE0);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFE0))
                    return;
            }
            __pending_0x0203EFE0:
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFE8, true);
                goto __pending_0x0203EFE8;
            }
            // Shared acceptance point for the tests: sets the keep flag to 1 and continues into
            // the final check.
            __pending_0x0203EFE4:
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 2, true);
            ctx.R0 = 1U;
            Write32(ctx.R13 + 4, ctx.R0);
            // Final check for every entry: calls FUN_020C9EE4 with R0 = 0xB and R1 = the entry's
            // third byte minus 1, and a result above 2 clears the keep flag even when a test set
            // it. For a third byte of 5, R1 is 4.
            __pending_0x0203EFE8:
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 5, true);
            ctx.R1 = Read8(ctx.R6 + 2);
            ctx.R0 = 0xBU;
            // A third byte of 0 wraps R1 to 0xFFFFFFFF, with C clear and N set.
            var decremented = ctx.R1 - 1u;
            ctx.N = (int)decremented < 0;
            ctx.Z = decremented == 0;
            ctx.C = ctx.R1 >= 1u;
            ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ decremented)) < 0;
            ctx.R1 = decremented;
            Cycles += CPUTiming.JumpCycles(0x020C9EE4U, true);
            ctx.R14 = 0x0203EFF3;
            Recomp.PushActiveCall(0x0203EFF2);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203EFF2))
                    return;
            }
            __pending_0x0203EFF2:
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 2, true);
            // bls branches when the result is at most 2 (unsigned), leaving the flag as it was; 3
            // and above fall through and clear it.
            ctx.Z = ctx.R0 == 2;
            ctx.C = ctx.R0 >= 2;
            // bls
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EFFA, true);
                goto __pending_0x0203EFFA;
            }
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 2, true);
            ctx.R0 = 0U;
            Write32(ctx.R13 + 4, ctx.R0);
            // A kept entry appends its scan position (low byte of i) at SP+12+R5, advances R5 and
            // increments the shared count at 0x021324D0+36, so R5 and that count stay equal.
            __pending_0x0203EFFA:
            Cycles += CPUTiming.FetchCycles(0x0203EFE0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.Z = ctx.R0 == 0;
            // beq
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F010, true);
                goto __pending_0x0203F010;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F000, 8, true);
            ctx.R0 = ctx.R13 + 0xCU;
            Write8(ctx.R0 + ctx.R5, (byte)ctx.R4);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E0);
            ctx.R0 = 0x021324D0U;
            ctx.R5++;
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            ctx.R1 = ctx.R0 + 1;
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E0);
            ctx.R0 = 0x021324D0U;
            Write32(ctx.R0 + 36, ctx.R1);
            __pending_0x0203F010:
            Cycles += CPUTiming.FetchCycles(0x0203F000, 1, true);
            // Advances i for kept and rejected entries alike.
            ctx.R4++;
            // Loop condition: re-reads the argument pointer from SP+0 and continues while i is
            // less than the argument's signed second byte.
            __pending_0x0203F012:
            Cycles += CPUTiming.FetchCycles(0x0203F000, 5, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = 1U;
            ctx.R0 = (uint) (sbyte) Read8(ctx.R1 + ctx.R0);
            // N and V come from R4 - R0, so the signed less-than test also handles negative
            // limits; a limit byte of 0xFF reads as -1 and ends the scan at once.
            ctx.N = (int)(ctx.R4 - ctx.R0) < 0;
            ctx.V = (((int) ctx.R4 ^ (int) ctx.R0) & ((int) ctx.R4 ^ (int) ctx.R4 - (int) ctx.R0) & 0x80000000) != 0;
            // blt
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0203EF44, true);
                goto __pending_0x0203EF44;
            }
            // R5 now holds the base of the shared block for the rest of the method.
            Cycles += CPUTiming.FetchCycles(0x0203F000, 2, true) + CPUTiming.FetchCycles(0x0203F020, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E0);
            ctx.R5 = 0x021324D0U;
            ctx.R1 = Loads.Word(ctx.R5 + 36);
            // With no kept entries the method returns 0xFFFFFF9D (~0x62, that is -99) in R0
            // without allocating or touching the other fields.
            ctx.Z = ctx.R1 == 0;
            ctx.C = true;
            ctx.V = false;
            // bne
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F02A, true);
                goto __pending_0x0203F02A;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F020, 3, true);
            ctx.R0 = 0x62U;
            ctx.R0 = ~ctx.R0;
            ctx.N = ((ctx.R0 >> 31) & 1) != 0;
            ctx.Z = ctx.R0 == 0;
            Cycles += CPUTiming.JumpCycles(0x0203F0DC, true);
            goto __pending_0x0203F0DC;
            // Allocates count * 24 bytes through FUN_02026998, so 3 kept entries ask for 72; the
            // R0 left by the call is stored at 0x021324D0+72 as the record array base.
            __pending_0x0203F02A:
            Cycles += CPUTiming.FetchCycles(0x0203F020, 4, true);
            ctx.R0 = 0x18U;
            var allocSize = ctx.R1 * ctx.R0;
            ctx.R0 = allocSize;
            ctx.N = ((ctx.R0 >> 31) & 1) != 0;
            ctx.Z = ctx.R0 == 0;
            Cycles += CPUTiming.JumpCycles(0x02026998U, true);
            ctx.R14 = 0x0203F033;
            Recomp.PushActiveCall(0x0203F032);
            FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203F032))
                    return;
            }
            __pending_0x0203F032:
            Cycles += CPUTiming.FetchCycles(0x0203F020, 5, true);
            // R0 and R1 both start at 0: R1 indexes the records and R0 is the value written, which
            // the following loop never changes.
            ctx.R1 = 0U;
            Write32(ctx.R5 + 72, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R2 = 0x18U;
            Cycles += CPUTiming.JumpCycles(0x0203F048, true);
            goto __pending_0x0203F048;
            // First pass over the records: sets the word at offset 12 of record R1 to 0,
            // addressing base + R1 * 24 with the base reloaded from +72 each time.
            __pending_0x0203F03C:
            Cycles += CPUTiming.FetchCycles(0x0203F020, 2, true) + CPUTiming.FetchCycles(0x0203F040, 4, true);
            Recomp.NoteBlock(ctx, 0x0203F03C);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0203F03C);
            ctx.R3 = ctx.R1;
            ctx.R4 = Loads.Word(ctx.R5 + 72);
            ctx.R3 *= ctx.R2;
            ctx.R3 = ctx.R4 + ctx.R3;
            Write32(ctx.R3 + 12, ctx.R0);
            ctx.R1++;
            __pending_0x0203F048:
            Cycles += CPUTiming.FetchCycles(0x0203F040, 3, true);
            // The bound is reloaded from the shared count on every test rather than kept in a
            // register.
            ctx.R3 = Loads.Word(ctx.R5 + 36);
            ctx.N = (int)(ctx.R1 - ctx.R3) < 0;
            ctx.V = (((int) ctx.R1 ^ (int) ctx.R3) & ((int) ctx.R1 ^ (int) ctx.R1 - (int) ctx.R3) & 0x80000000) != 0;
            // blt
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F03C, true);
                goto __pending_0x0203F03C;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F040, 2, true);
            // R6 becomes the record index for the filling pass.
            ctx.R6 = 0U;
            Cycles += CPUTiming.JumpCycles(0x0203F098, true);
            goto __pending_0x0203F098;
            // Fills record R6 at base + R6 * 24 from the kept position p = buffer[R6]. Offset 0
            // gets 0, offset 4 gets the third byte of table entry R7 + p, offset 8 gets the word
            // at 0x020E65F0 + that byte * 16, offset 12 gets 1, byte 16 gets 0 and byte 17 gets p.
            // For a third byte of 3 the word comes from 0x020E6620.
            __pending_0x0203F052:
            Cycles += CPUTiming.FetchCycles(0x0203F040, 7, true) + CPUTiming.FetchCycles(0x0203F060, 16, true) +
                      CPUTiming.FetchCycles(0x0203F080, 12, true);
            Recomp.NoteBlock(ctx, 0x0203F052);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x0203F052);
            ctx.R0 = ctx.R13 + 0xCU;
            ctx.R3 = Read8(ctx.R0 + ctx.R6);
            ctx.R2 = ctx.R6;
            ctx.R0 = 0x18U;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R5 + 72);
            ctx.R0 = 0U;
            Write32(ctx.R1 + ctx.R2, ctx.R0);
            ctx.R0 = ctx.R7 + ctx.R3;
            ctx.R1 = ctx.R0 << 2;
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E8);
            ctx.R0 = 0x020FE168U;
            ctx.R4 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = Read8(ctx.R1 + 2);
            ctx.R4 = ctx.R4 + ctx.R2;
            // R6 advances mid-body; R2 already holds this record's offset, so the remaining stores
            // still target the same record.
            ctx.R6++;
            Write32(ctx.R4 + 4, ctx.R0);
            ctx.R0 = Read8(ctx.R1 + 2);
            ctx.R1 = ctx.R0 << 4;
            Cycles += CPUTiming.ReadWordCycles(0x0203F0F0);
            ctx.R0 = 0x020E65F0U;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R1 + ctx.R2;
            Write32(ctx.R1 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = 1U;
            Write32(ctx.R1 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R0 + ctx.R2;
            ctx.R0 = 0U;
            Write8(ctx.R1 + 16, (byte)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 72);
            ctx.R0 = ctx.R0 + ctx.R2;
            Write8(ctx.R0 + 17, (byte)ctx.R3);
            // R4 receives the count here and keeps it for the code after the loop.
            __pending_0x0203F098:
            Cycles += CPUTiming.FetchCycles(0x0203F080, 3, true);
            ctx.R4 = Loads.Word(ctx.R5 + 36);
            ctx.N = (int)(ctx.R6 - ctx.R4) < 0;
            ctx.V = (((int) ctx.R6 ^ (int) ctx.R4) & ((int) ctx.R6 ^ (int) ctx.R6 - (int) ctx.R4) & 0x80000000) != 0;
            // blt
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F052, true);
                goto __pending_0x0203F052;
            }
            // Clears the word at 0x021324D0+16 and calls FUN_020185E8 with R0 = count and R1 = 6;
            // R6 now holds the shared block base and R7 holds 0.
            Cycles += CPUTiming.FetchCycles(0x0203F080, 1, true) + CPUTiming.FetchCycles(0x0203F0A0, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0E0);
            ctx.R6 = 0x021324D0U;
            ctx.R7 = 0U;
            var moved1 = ctx.R4 + 0U;
            ctx.C = moved1 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ moved1) & (0U ^ moved1)) < 0;
            ctx.R0 = moved1;
            ctx.R5 = 6U;
            ctx.N = ((ctx.R5 >> 31) & 1) != 0;
            ctx.Z = ctx.R5 == 0;
            ctx.R1 = ctx.R5;
            Write32(ctx.R6 + 16, ctx.R7);
            Cycles += CPUTiming.JumpCycles(0x020185E8U, false);
            ctx.R14 = 0x0203F0AD;
            Recomp.PushActiveCall(0x0203F0AC);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203F0AC))
                    return;
            }
            __pending_0x0203F0AC:
            Cycles += CPUTiming.FetchCycles(0x0203F0A0, 3, true);
            // The word at 0x021324D0+20 gets the returned R0 minus 1; when that is negative, as
            // for a returned 0, the store is overwritten with 0.
            var lastIndex = ctx.R0 - 1u;
            ctx.N = (int)lastIndex < 0;
            ctx.R5 = lastIndex;
            Write32(ctx.R6 + 20, ctx.R5);
            // bpl
            if (!ctx.N)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F0B6, true);
                goto __pending_0x0203F0B6;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F0A0, 2, true);
            ctx.R5 = ctx.R7;
            // Both R5 and the stored word are clamped, so the later increment starts from 0.
            Write32(ctx.R6 + 20, ctx.R7);
            // Calls FUN_020185E8 again with the same arguments and this time tests the returned
            // R1.
            __pending_0x0203F0B6:
            Cycles += CPUTiming.FetchCycles(0x0203F0A0, 4, true);
            var moved2 = ctx.R4 + 0U;
            ctx.C = moved2 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ moved2) & (0U ^ moved2)) < 0;
            ctx.R0 = moved2;
            ctx.R1 = 6U;
            ctx.N = ((ctx.R1 >> 31) & 1) != 0;
            ctx.Z = ctx.R1 == 0;
            Cycles += CPUTiming.JumpCycles(0x020185E8U, false);
            ctx.R14 = 0x0203F0BF;
            Recomp.PushActiveCall(0x0203F0BE);
            FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0203F0BE))
                    return;
            }
            // The word at +20 is raised by one only when the returned R1 is nonzero and the count
            // is above 6 (signed); a count of exactly 6 skips the increment.
            __pending_0x0203F0BE:
            Cycles += CPUTiming.FetchCycles(0x0203F0A0, 1, true) + CPUTiming.FetchCycles(0x0203F0C0, 1, true);
            ctx.Z = ctx.R1 == 0;
            ctx.C = true;
            ctx.V = false;
            // beq
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F0CA, true);
                goto __pending_0x0203F0CA;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F0C0, 2, true);
            var belowLimit = ctx.R4 - 6u;
            ctx.N = (int)belowLimit < 0;
            ctx.Z = belowLimit == 0;
            ctx.C = ctx.R4 >= 6u;
            ctx.V = (int)((ctx.R4 ^ 6u) & (ctx.R4 ^ belowLimit)) < 0;
            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0203F0CA, true);
                goto __pending_0x0203F0CA;
            }
            Cycles += CPUTiming.FetchCycles(0x0203F0C0, 2, true);
            var incremented = ctx.R5 + 1u;
            ctx.C = incremented < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ incremented) & (1u ^ incremented)) < 0;
            ctx.R5 = incremented;
            Write32(ctx.R6 + 20, ctx.R5);
            // Writes 0x59 to 0x021A4868, 0x10 to 0x021A4838 and 0 to 0x021A4820; the 0 left in R0
            // is the success return value.
            __pending_0x0203F0CA:
            Cycles += CPUTiming.FetchCycles(0x0203F0C0, 9, true);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0F4);
            ctx.R0 = 0x021A4868U;
            ctx.R1 = 0x59U;
            Write32(ctx.R0 + 0, ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0F8);
            ctx.R0 = 0x021A4838U;
            ctx.R1 = 0x10U;
            Write32(ctx.R0 + 0, ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(0x0203F0FC);
            ctx.R1 = 0x021A4820U;
            ctx.R0 = 0U;
            ctx.N = ((ctx.R0 >> 31) & 1) != 0;
            ctx.Z = ctx.R0 == 0;
            Write32(ctx.R1 + 0, ctx.R0);
            // Shared exit for success and the empty case: drops the 44-byte frame, then pops R4-R7
            // and the saved LR that the prologue pushed.
            __pending_0x0203F0DC:
            Cycles += 1 + CPUTiming.FetchCycles(0x0203F0C0, 2, true);
            ctx.R13 = ctx.R13 + (uint)(11 * 4);
            var oldSP2 = ctx.R13;
            var sp2 = oldSP2;
            ctx.R4 = Read32(sp2 + 0);
            ctx.R5 = Read32(sp2 + (uint)(1 * 4));
            ctx.R6 = Read32(sp2 + (uint)(2 * 4));
            ctx.R7 = Read32(sp2 + (uint)(3 * 4));
            var savedTarget = Read32(sp2 + (uint)(4 * 4));
            Cycles -= CPUTiming.SequentialSaving(sp2, 5, false);
            ctx.R13 = oldSP2 + (uint)(5 * 4);
            Cycles += CPUTiming.JumpCycles(savedTarget, (savedTarget & 1) != 0);
            // A popped address equal to the caller's LR is an ordinary return; otherwise it is
            // treated as a jump and dispatched to a matching local label.
            if ((savedTarget & ~1u) == __entryP) goto __return;
            switch (savedTarget & ~1u)
            {
                case 0x0203EF32:
                    goto __pending_0x0203EF32;
                case 0x0203EF44:
                    goto __pending_0x0203EF44;
                case 0x0203EF7A:
                    goto __pending_0x0203EF7A;
                case 0x0203EF94:
                    goto __pending_0x0203EF94;
                case 0x0203EFA2:
                    goto __pending_0x0203EFA2;
                case 0x0203EFB0:
                    goto __pending_0x0203EFB0;
                case 0x0203EFCA:
                    goto __pending_0x0203EFCA;
                case 0x0203EFD8:
                    goto __pending_0x0203EFD8;
                case 0x0203EFE4:
                    goto __pending_0x0203EFE4;
                case 0x0203EFE8:
                    goto __pending_0x0203EFE8;
                case 0x0203EFFA:
                    goto __pending_0x0203EFFA;
                case 0x0203F010:
                    goto __pending_0x0203F010;
                case 0x0203F012:
                    goto __pending_0x0203F012;
                case 0x0203F02A:
                    goto __pending_0x0203F02A;
                case 0x0203F03C:
                    goto __pending_0x0203F03C;
                case 0x0203F048:
                    goto __pending_0x0203F048;
                case 0x0203F052:
                    goto __pending_0x0203F052;
                case 0x0203F098:
                    goto __pending_0x0203F098;
                case 0x0203F0B6:
                    goto __pending_0x0203F0B6;
                case 0x0203F0CA:
                    goto __pending_0x0203F0CA;
                case 0x0203F0DC:
                    goto __pending_0x0203F0DC;
            }
            // Targets inside this method's code, from 0x0203EF1E up to 0x0203F100, that match no
            // label throw; the unsigned subtraction wraps lower addresses to large values, so they
            // fail this test. Anything outside that range runs as an indirect jump followed by a
            // tail jump back to the caller's LR.
            if ((savedTarget & ~1u) - 0x0203EF1Eu < 0x1E2u)
                throw Recomp.JumpError("FUN_0203EF1C", 0x0203F0DE, savedTarget);
            var callerLR = ctx.R14;
            Recomp.IndirectJump(ctx, savedTarget);
            Recomp.TailJump(ctx, callerLR, __entryP);
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped address, so an odd address
            // returns in Thumb state and an even one in ARM state.
            __return:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((savedTarget & 1u) << 5), (byte) 0xFF);
        }
    }
}
