/*
 * Picks one record from an array of 84-byte records and resets it; two smaller routines clear or
 * start preparing a record. FUN_037FFAE0 first trims the R0 bit mask using words found through a
 * pointer. It then walks a 16-entry byte table and keeps the allowed record whose byte at +34 is
 * lowest, breaking ties with a scaled halfword at +36. If the R1 argument is not below that byte,
 * it rewrites the record's fields and returns its address; otherwise it returns 0. FUN_037FFC18
 * zeroes the words at +72 and +76 of a non-null record, and FUN_037FFC24 pushes a frame, sets
 * registers and continues in FUN_037FFC86. All three work on the emulated CPU state in ctx, add to
 * Scheduler.Cycles, and run due events at block starts.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
    // FUN_037FFAE0 (Thumb, 0x037FFAE0)
        public static void FUN_037FFAE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFAE0);
            // The return address with its state bit cleared; the epilogue compares the popped
            // target against it to tell a plain return from any other jump.
            uint thumb_link = (uint)(ctx.R14) & 0xFFFFFFFEu;
            // When a resume is pending, control re-enters at the first label whose address
            // TakePendingResume accepts; otherwise the body runs from the top.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x037FFAF8u)) goto l_0x037FFAF8;
        if (Recomp.TakePendingResume(0x037FFAFCu)) goto l_0x037FFAFC;
        if (Recomp.TakePendingResume(0x037FFB16u)) goto l_0x037FFB16;
        if (Recomp.TakePendingResume(0x037FFB56u)) goto l_0x037FFB56;
        if (Recomp.TakePendingResume(0x037FFB5Cu)) goto l_0x037FFB5C;
        if (Recomp.TakePendingResume(0x037FFB5Eu)) goto l_0x037FFB5E;
        if (Recomp.TakePendingResume(0x037FFB62u)) goto l_0x037FFB62;
        if (Recomp.TakePendingResume(0x037FFB64u)) goto l_0x037FFB64;
        if (Recomp.TakePendingResume(0x037FFB6Eu)) goto l_0x037FFB6E;
        if (Recomp.TakePendingResume(0x037FFB72u)) goto l_0x037FFB72;
        if (Recomp.TakePendingResume(0x037FFB80u)) goto l_0x037FFB80;
        if (Recomp.TakePendingResume(0x037FFB90u)) goto l_0x037FFB90;
        if (Recomp.TakePendingResume(0x037FFBFAu)) goto l_0x037FFBFA;
        if (Recomp.TakePendingResume(0x037FFBFCu)) goto l_0x037FFBFC; }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x037FFAE0u);
            // Events fall due only here and at the other NoteBlock points, so timed work runs
            // between blocks, never in the middle of one.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFAE0u);
            // Pushes R1–R7 and LR as one 32-byte frame; the epilogue pops the same eight slots in
            // the same order.
            uint t0 = (ctx.R13);
            uint t1 = (uint)(t0 - 32);
            Memory.Write32((uint)(t1), ctx.R1);
            Memory.Write32((uint)(t1 + 4), ctx.R2);
            Memory.Write32((uint)(t1 + 8), ctx.R3);
            Memory.Write32((uint)(t1 + 12), ctx.R4);
            Memory.Write32((uint)(t1 + 16), ctx.R5);
            Memory.Write32((uint)(t1 + 20), ctx.R6);
            Memory.Write32((uint)(t1 + 24), ctx.R7);
            Memory.Write32((uint)(t1 + 28), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(t1), 8);
            ctx.R13 = ((uint)(t0 - 32));
            // The frame slots at SP and SP+4 hold the R1 and R3 arguments for later reads; the
            // epilogue pops the SP+4 slot, now holding R3, into R2.
            Memory.Write32((uint)(ctx.R13), ctx.R1);
            // R1 points at two mask words; every bit set in the word at +4 is removed from the R0
            // mask.
            ctx.R1 = ((Loads.Word(0x037FFC04u)));
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R3);
            ctx.R3 = ((Loads.Word((uint)(ctx.R1 + 4))));
            ctx.R3 = ((~(ctx.R3)));
            ctx.R0 = ((ctx.R0 & ctx.R3));
            { uint t2 = (uint)(ctx.R2); uint t3 = 0; uint t4 = (uint)(t2 - t3); ctx.Z = t4 == 0; ctx.C = t2 >= t3; }
            // Only when R2 is zero is the word at the pointer itself also removed from the mask.
            // For example, R0 = 0xFF with words 0x0F at +4 and 0x30 at +0 leaves 0xF0 if R2 is
            // nonzero, or 0xC0 if R2 is zero.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFAF8;
            }
            Scheduler.Cycles += 8;
            ctx.R1 = ((Loads.Word((uint)(ctx.R1))));
            ctx.R1 = ((~(ctx.R1)));
            ctx.R0 = ((ctx.R0 & ctx.R1));
        l_0x037FFAF8:
            Scheduler.Cycles += 4;
            // R4 holds the best record so far (0 means none yet), and R3 is the loop index from 0
            // to 15.
            ctx.R4 = ((0u));
            ctx.R3 = ((0u));
        l_0x037FFAFC:
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037FFAFCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFAFCu);
            // Each table byte is both a bit number tested against the R0 mask and a record number.
            // For example, byte 3 tests bit 3 (value 8) and, if set, selects the record at base +
            // 3*84 = base + 252.
            ctx.R1 = ((Loads.Word(0x037FFC08u)));
            ctx.R2 = ((1u));
            ctx.R1 = ((Memory.Read8((uint)(ctx.R1 + ctx.R3))));
            ctx.R2 = ((Shifter.LSL(ctx.R2, ctx.R1 & 0xFFu)));
            { uint t5 = (uint)(ctx.R2 & ctx.R0); ctx.Z = t5 == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB64;
            }
            Scheduler.Cycles += 14;
            ctx.R2 = ((84u));
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            ctx.R2 = (ctx.R1 * (ctx.R2));
            ctx.R1 = ((Loads.Word(0x037FFC0Cu)));
            ctx.R5 = (uint)(ctx.R1 + ctx.R2);
            { uint t6 = (uint)(ctx.R4); ctx.Z = t6 == 0; }
            // The first allowed record becomes the best one without any comparison.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto l_0x037FFB62;
            }
            Scheduler.Cycles += 4;
        l_0x037FFB16:
            Scheduler.Cycles += 20;
            // Compares the byte at +34 of the best record (R2) with the candidate's (R1); the
            // candidate wins only if its byte is lower.
            ctx.R1 = ((ctx.R4));
            ctx.R1 = (uint)(ctx.R1 + 34);
            ctx.R2 = ((Memory.Read8((uint)(ctx.R1))));
            ctx.R1 = ((ctx.R5));
            ctx.R1 = (uint)(ctx.R1 + 34);
            ctx.R1 = ((Memory.Read8((uint)(ctx.R1))));
            { uint t7 = (uint)(ctx.R1); uint t8 = (uint)(ctx.R2); uint t9 = (uint)(t7 - t8); ctx.Z = t9 == 0; ctx.C = t7 >= t8; }
            // An unsigned greater-than test; a candidate with a higher byte leaves the best record
            // unchanged.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB64;
            }
            Scheduler.Cycles += 4;
            { uint t10 = (uint)(ctx.R1 - ctx.R2); ctx.Z = t10 == 0; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB62;
            }
            // Equal +34 bytes fall through to a tie-break on the halfword at +36 of each record.
            Scheduler.Cycles += 52;
            ctx.R1 = ((Loads.Halfword((uint)(ctx.R4 + 36))));
            ctx.R6 = ((Loads.Halfword((uint)(ctx.R5 + 36))));
            // Shifting left 24 and right 20 as uint takes the low byte and multiplies it by 16.
            // For example, 0x0205 gives 5*16 = 80.
            ctx.R2 = ((ctx.R1 << 24));
            ctx.R7 = ((ctx.R2 >> 20));
            ctx.R2 = ((ctx.R6 << 24));
            ctx.R2 = ((ctx.R2 >> 20));
            ctx.R12 = ((ctx.R2));
            // The halfword is zero-extended, so this arithmetic shift yields just the high byte,
            // 0–255. That byte indexes a second byte table that gives a right-shift amount.
            ctx.R2 = ((uint)((int)ctx.R1 >> 8));
            ctx.R1 = ((Loads.Word(0x037FFC10u)));
            ctx.R1 = ((Memory.Read8((uint)(ctx.R1 + ctx.R2))));
            { uint t11 = (uint)((int)ctx.R6 >> 8); ctx.C = (ctx.R6 & 0x80u) != 0; ctx.R2 = t11; }
            { uint t12 = Shifter.ASR(ctx.R7, ctx.R1 & 0xFFu); ctx.C = Shifter.ASRCarry(ctx.R7, ctx.R1 & 0xFFu, ctx.C); ctx.R7 = t12; }
            // The candidate's value goes through the same table, so both records are scaled the
            // same way before they are compared.
            ctx.R1 = ((Loads.Word(0x037FFC10u)));
            ctx.R1 = ((Memory.Read8((uint)(ctx.R1 + ctx.R2))));
            ctx.R2 = ((ctx.R12));
            ctx.R2 = ((Shifter.ASR(ctx.R2, ctx.R1 & 0xFFu)));
            { uint t13 = (uint)(ctx.R7 - ctx.R2); ctx.Z = t13 == 0; }
            // R1 becomes 0 if the scaled values are equal, 1 if the best record's value is lower
            // (signed), and -1 if it is higher.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB5C;
            }
            Scheduler.Cycles += 4;
            { uint t14 = (uint)(ctx.R7); uint t15 = (uint)(ctx.R2); uint t16 = (uint)(t14 - t15); ctx.N = (int)t16 < 0; ctx.V = (int)((t14 ^ t15) & (t14 ^ t16)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                ctx.R1 = ((1u));
                Scheduler.Cycles += 4;
                goto l_0x037FFB5E;
            }
            Scheduler.Cycles += 4;
        l_0x037FFB56:
            Scheduler.Cycles += 6;
            ctx.R1 = ((0u));
            ctx.R1 = ((~(ctx.R1)));
            Scheduler.Cycles += 4;
            goto l_0x037FFB5E;
        l_0x037FFB5C:
            Scheduler.Cycles += 2;
            ctx.R1 = ((0u));
        // Only a negative R1 replaces the best record. So, for example, a best value of 80 against
        // a candidate value of 48 gives -1 and the candidate wins, while ties keep the earlier
        // index.
        l_0x037FFB5E:
            Scheduler.Cycles += 4;
            { uint t17 = (uint)(ctx.R1); uint t18 = 0; uint t19 = (uint)(t17 - t18); ctx.N = (int)t19 < 0; ctx.V = (int)((t17 ^ t18) & (t17 ^ t19)) < 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB64;
            }
        l_0x037FFB62:
            Scheduler.Cycles += 2;
            ctx.R4 = ((ctx.R5));
        l_0x037FFB64:
            Scheduler.Cycles += 6;
            // Sixteen passes at most; the signed compare with 16 ends the loop after index 15.
            ctx.R3 = (uint)(ctx.R3 + 1);
            { uint t20 = (uint)(ctx.R3); uint t21 = 16; uint t22 = (uint)(t20 - t21); ctx.N = (int)t22 < 0; ctx.C = t20 >= t21; ctx.V = (int)((t20 ^ t21) & (t20 ^ t22)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFAFC;
            }
            Scheduler.Cycles += 4;
            { uint t23 = (uint)(ctx.R4); uint t24 = 0; uint t25 = (uint)(t23 - t24); ctx.Z = t25 == 0; ctx.C = t23 >= t24; ctx.V = (int)((t23 ^ t24) & (t23 ^ t25)) < 0; }
            // With no allowed record found, the function returns 0 without touching memory.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB72;
            }
        l_0x037FFB6E:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FFB6Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFB6Eu);
            { uint t26 = 0; ctx.N = (int)t26 < 0; ctx.Z = t26 == 0; ctx.R0 = t26; }
            Scheduler.Cycles += 4;
            goto l_0x037FFBFC;
        l_0x037FFB72:
            Scheduler.Cycles += 16;
            ctx.R0 = ((ctx.R4));
            ctx.R0 = (uint)(ctx.R0 + 34);
            ctx.R1 = ((Memory.Read8((uint)(ctx.R0))));
            // The R1 argument, read back from the frame, is compared signed with the chosen
            // record's +34 byte; a lower argument makes the function return 0.
            ctx.R0 = ((Loads.Word((uint)(ctx.R13))));
            { uint t27 = (uint)(ctx.R0); uint t28 = (uint)(ctx.R1); uint t29 = (uint)(t27 - t28); ctx.N = (int)t29 < 0; ctx.C = t27 >= t28; ctx.V = (int)((t27 ^ t28) & (t27 ^ t29)) < 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto l_0x037FFB6E;
            }
            Scheduler.Cycles += 4;
        l_0x037FFB80:
            Scheduler.Cycles += 8;
            // A nonzero word at +72 makes the code call FUN_037FB9A0 with R0 = record, R1 = 0, R2
            // = word at +76 and R3 = that word, before the record is overwritten.
            ctx.R3 = ((Loads.Word((uint)(ctx.R4 + 72))));
            { uint t30 = (uint)(ctx.R3); ctx.Z = t30 == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFB90;
            }
            Scheduler.Cycles += 12;
            ctx.R2 = ((Loads.Word((uint)(ctx.R4 + 76))));
            { uint t31 = (uint)(ctx.R4); uint t32 = 0; uint t33 = (uint)(t31 + t32); ctx.C = t33 < t31; ctx.V = (int)((t31 ^ t33) & (t32 ^ t33)) < 0; ctx.R0 = t33; }
            { uint t34 = 0; ctx.N = (int)t34 < 0; ctx.Z = t34 == 0; ctx.R1 = t34; }
            Scheduler.Cycles += 4;
            // The odd return address marks Thumb state; IsUnwinding with a failed TryResumeAt
            // abandons this frame instead of continuing at the next label.
            ctx.R14 = 0x037FFB91u;
            Recomp.PushActiveCall(0x037FFB90u);
            Funcs.FUN_037FB9A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFB90u)) return;
        l_0x037FFB90:
            Scheduler.Cycles += 122;
            // In byte +3, bits 3–7 are cleared and bit 4 is set, keeping bits 0–2; bit 0 is then
            // cleared too.
            ctx.R1 = ((Memory.Read8((uint)(ctx.R4 + 3))));
            ctx.R0 = ((248u));
            ctx.R1 = ((ctx.R1 & ~ctx.R0));
            ctx.R0 = ((16u));
            ctx.R0 = ((ctx.R0 | ctx.R1));
            Memory.Write8((uint)(ctx.R4 + 3), (byte)(ctx.R0));
            ctx.R1 = ((Memory.Read8((uint)(ctx.R4 + 3))));
            ctx.R0 = ((1u));
            ctx.R1 = ((ctx.R1 & ~ctx.R0));
            Memory.Write8((uint)(ctx.R4 + 3), (byte)(ctx.R1));
            ctx.R1 = ((0u));
            // +72 takes the R3 argument saved at SP+4, and +76 takes the word at SP+32, which lies
            // just above this 32-byte frame in the caller's stack.
            ctx.R0 = ((Loads.Word((uint)(ctx.R13 + 4))));
            Memory.Write32((uint)(ctx.R4 + 80), ((ctx.R1)));
            Memory.Write32((uint)(ctx.R4 + 72), ((ctx.R0)));
            ctx.R0 = ((Loads.Word((uint)(ctx.R13 + 32))));
            ctx.R2 = ((ctx.R4));
            Memory.Write32((uint)(ctx.R4 + 76), ((ctx.R0)));
            ctx.R0 = ((Loads.Word((uint)(ctx.R13))));
            Memory.Write32((uint)(ctx.R4 + 52), ((ctx.R1)));
            ctx.R2 = (uint)(ctx.R2 + 34);
            // Byte +34 is set to the R1 argument, which is the value that won the selection
            // compare.
            Memory.Write8((uint)(ctx.R2), (byte)(ctx.R0));
            ctx.R0 = ((127u));
            Memory.Write16((uint)(ctx.R4 + 36), (ushort)(ctx.R0));
            // In byte +3, bit 1 is then cleared and bit 2 set. After this, R0 holds 127, R1 holds
            // 0 and R2 holds 60 for the stores that follow.
            ctx.R3 = ((Memory.Read8((uint)(ctx.R4 + 3))));
            ctx.R2 = ((2u));
            ctx.R3 = ((ctx.R3 & ~ctx.R2));
            Memory.Write8((uint)(ctx.R4 + 3), (byte)(ctx.R3));
            ctx.R3 = ((Memory.Read8((uint)(ctx.R4 + 3))));
            ctx.R2 = ((4u));
            ctx.R2 = ((ctx.R2 | ctx.R3));
            Memory.Write8((uint)(ctx.R4 + 3), (byte)(ctx.R2));
            ctx.R2 = ((60u));
            Memory.Write8((uint)(ctx.R4 + 8), (byte)(ctx.R2));
            Memory.Write8((uint)(ctx.R4 + 5), (byte)(ctx.R2));
            Memory.Write8((uint)(ctx.R4 + 9), (byte)(ctx.R0));
            Memory.Write8((uint)(ctx.R4 + 10), (byte)(ctx.R1));
            Memory.Write16((uint)(ctx.R4 + 12), (ushort)(ctx.R1));
            Memory.Write16((uint)(ctx.R4 + 6), (ushort)(ctx.R1));
            Memory.Write16((uint)(ctx.R4 + 14), (ushort)(ctx.R1));
            Memory.Write8((uint)(ctx.R4 + 11), (byte)(ctx.R1));
            Memory.Write8((uint)(ctx.R4 + 4), (byte)(ctx.R0));
            Memory.Write16((uint)(ctx.R4 + 50), (ushort)(ctx.R1));
            Memory.Write32((uint)(ctx.R4 + 24), ((ctx.R1)));
            Memory.Write32((uint)(ctx.R4 + 20), ((ctx.R1)));
            Memory.Write8((uint)(ctx.R4 + 28), (byte)(ctx.R1));
            // The halfwords at +30 and +32 both take the literal word at 0x037FFC14, cut to 16
            // bits.
            ctx.R1 = ((Loads.Word(0x037FFC14u)));
            Memory.Write16((uint)(ctx.R4 + 30), (ushort)(ctx.R1));
            Memory.Write8((uint)(ctx.R4 + 29), (byte)(ctx.R0));
            // The address of the record's +40 field is passed as R0 to FUN_037FFDC0; R4 keeps the
            // record base for the return value.
            ctx.R0 = ((ctx.R4));
            { uint t35 = (uint)(ctx.R0); uint t36 = 40; uint t37 = (uint)(t35 + t36); ctx.N = (int)t37 < 0; ctx.Z = t37 == 0; ctx.C = t37 < t35; ctx.V = (int)((t35 ^ t37) & (t36 ^ t37)) < 0; ctx.R0 = t37; }
            Memory.Write16((uint)(ctx.R4 + 32), (ushort)(ctx.R1));
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FFBFBu;
            Recomp.PushActiveCall(0x037FFBFAu);
            Funcs.FUN_037FFDC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFBFAu)) return;
        // The record address is returned in R0 after the call.
        l_0x037FFBFA:
            Scheduler.Cycles += 2;
            { uint t38 = (uint)(ctx.R4); uint t39 = 0; uint t40 = (uint)(t38 + t39); ctx.N = (int)t40 < 0; ctx.Z = t40 == 0; ctx.C = t40 < t38; ctx.V = (int)((t38 ^ t40) & (t39 ^ t40)) < 0; ctx.R0 = t40; }
        l_0x037FFBFC:
            Scheduler.Cycles += 10;
            // Pops seven words back into R1–R7; the eighth word, the saved LR, goes to R3 and
            // becomes the jump target.
            uint t41 = (ctx.R13);
            uint t42 = (uint)(t41);
            ctx.R1 = ((Memory.Read32((uint)(t42))));
            ctx.R2 = ((Memory.Read32((uint)(t42 + 4))));
            ctx.R3 = ((Memory.Read32((uint)(t42 + 8))));
            ctx.R4 = ((Memory.Read32((uint)(t42 + 12))));
            ctx.R5 = ((Memory.Read32((uint)(t42 + 16))));
            ctx.R6 = ((Memory.Read32((uint)(t42 + 20))));
            ctx.R7 = ((Memory.Read32((uint)(t42 + 24))));
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(t42), 7);
            ctx.R13 = ((uint)(t41 + 28));
            uint t43 = (ctx.R13);
            uint t44 = (t43);
            ctx.R3 = ((Memory.Read32((uint)(t44))));
            ctx.R13 = ((uint)(t43 + 4));
            uint thumb_dest = (uint)(ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(thumb_dest, (thumb_dest & 1) != 0);
            // A target equal to the entry LR is a normal return; other in-function addresses go to
            // their labels through the switch.
            if ((thumb_dest & 0xFFFFFFFEu) == thumb_link) goto thumb_stop;
            switch (thumb_dest & 0xFFFFFFFEu)
            {
                case 0x037FFAF8: goto l_0x037FFAF8;
                case 0x037FFAFC: goto l_0x037FFAFC;
                case 0x037FFB16: goto l_0x037FFB16;
                case 0x037FFB56: goto l_0x037FFB56;
                case 0x037FFB5C: goto l_0x037FFB5C;
                case 0x037FFB5E: goto l_0x037FFB5E;
                case 0x037FFB62: goto l_0x037FFB62;
                case 0x037FFB64: goto l_0x037FFB64;
                case 0x037FFB6E: goto l_0x037FFB6E;
                case 0x037FFB72: goto l_0x037FFB72;
                case 0x037FFB80: goto l_0x037FFB80;
                case 0x037FFB90: goto l_0x037FFB90;
                case 0x037FFBFC: goto l_0x037FFBFC;
            }
            // Targets from 0x037FFAE2 up to 0x037FFC01 lie inside this body but have no label, so
            // they raise a jump error. Targets outside that range, including the entry address
            // itself, leave through IndirectJump and TailJump.
            if ((thumb_dest & 0xFFFFFFFEu) - 0x037FFAE2u < 0x120u) throw Recomp.JumpError("FUN_037FFAE0", 0x037FFC00u, thumb_dest);
            uint t45 = (ctx.R14);
            Recomp.IndirectJump(ctx, thumb_dest);
            Recomp.TailJump(ctx, t45, thumb_link);
        thumb_stop:;
            // 4294967263 clears CPSR bit 5; it is then set from bit 0 of the return address, so the
            // caller resumes in the state its return address names.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((thumb_dest & 0x1u)) << 5), 0xFF);
        }
    // FUN_037FFC18 (Thumb, 0x037FFC18)
        public static void FUN_037FFC18(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFC18);
            uint thumb_link = (uint)(ctx.R14) & 0xFFFFFFFEu;
            // The only resume point is the return block at 0x037FFC22; resuming there skips the
            // null test and the stores.
            bool was_pending = Recomp.HasPendingResume;
            if (!was_pending || !Recomp.TakePendingResume(0x037FFC22u)) {
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FFC18u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFC18u);
            { uint t0 = (uint)(ctx.R0); uint t1 = 0; uint t2 = (uint)(t0 - t1); ctx.N = (int)t2 < 0; ctx.Z = t2 == 0; ctx.C = t0 >= t1; ctx.V = (int)((t0 ^ t1) & (t0 ^ t2)) < 0; }
            // A null record pointer in R0 skips the stores, so the routine returns with memory
            // untouched.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto l_0x037FFC22;
            }
            Scheduler.Cycles += 6;
            { uint t3 = 0; ctx.N = (int)t3 < 0; ctx.Z = t3 == 0; ctx.R1 = t3; }
            // Zeroes the record's +72 and +76 words, the same pair FUN_037FFAE0 checks and passes
            // to FUN_037FB9A0. R0 comes back unchanged and R1 as 0.
            Memory.Write32((uint)(ctx.R0 + 72), ((ctx.R1)));
            Memory.Write32((uint)(ctx.R0 + 76), ((ctx.R1)));
            }
        l_0x037FFC22:
            Scheduler.Cycles += 2;
            // Returns through R14 directly, with no frame to pop.
            uint thumb_dest = (uint)(ctx.R14);
            Scheduler.Cycles += CPUTiming.JumpCycles(thumb_dest, (thumb_dest & 1) != 0);
            if ((thumb_dest & 0xFFFFFFFEu) == thumb_link) goto thumb_stop;
            // A target of this function's own return block loops back to it; other targets from
            // 0x037FFC1A to 0x037FFC23 raise a jump error.
            if ((thumb_dest & 0xFFFFFFFEu) == 0x037FFC22u) goto l_0x037FFC22;
            if ((thumb_dest & 0xFFFFFFFEu) - 0x037FFC1Au < 0xAu) throw Recomp.JumpError("FUN_037FFC18", 0x037FFC22u, thumb_dest);
            uint t4 = (ctx.R14);
            Recomp.IndirectJump(ctx, thumb_dest);
            Recomp.TailJump(ctx, t4, thumb_link);
        thumb_stop:;
            // R14 is the same value as thumb_dest here, so the Thumb bit comes from the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (((ctx.R14 & 0x1u)) << 5), 0xFF);
        }
    // FUN_037FFC24 (Thumb, 0x037FFC24)
        public static void FUN_037FFC24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FFC24);
            uint thumb_link = (uint)(ctx.R14) & 0xFFFFFFFEu;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x037FFC24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFC24u);
            // Pushes R3–R7 and LR in a 24-byte frame; this routine does not pop the frame.
            uint t0 = (ctx.R13);
            uint t1 = (uint)(t0 - 24);
            Memory.Write32((uint)(t1), ctx.R3);
            Memory.Write32((uint)(t1 + 4), ctx.R4);
            Memory.Write32((uint)(t1 + 8), ctx.R5);
            Memory.Write32((uint)(t1 + 12), ctx.R6);
            Memory.Write32((uint)(t1 + 16), ctx.R7);
            Memory.Write32((uint)(t1 + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(t1), 6);
            // R6 takes the R0 argument, with C and V set as by adding 0.
            ctx.R13 = ((uint)(t0 - 24));
            { uint t2 = (uint)(ctx.R0); uint t3 = 0; uint t4 = (uint)(t2 + t3); ctx.C = t4 < t2; ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0; ctx.R6 = t4; }
            ctx.R0 = ((0xF8u));
            ctx.R5 = ((0u));
            // The frame slot that held R3 is overwritten with 0xF8. R5 = 0 and R7 = 1 are also
            // passed on in registers.
            Memory.Write32((uint)(ctx.R13), ((ctx.R0)));
            { uint t5 = 1; ctx.N = (int)t5 < 0; ctx.Z = t5 == 0; ctx.R7 = t5; }
            Scheduler.Cycles += 4;
            // The entry LR is captured before the jump, so TailJump can finish the call from
            // FUN_037FFC86 against the original return address.
            uint t6 = (ctx.R14);
            Funcs.FUN_037FFC86(ctx);
            Recomp.TailJump(ctx, t6, thumb_link);
        }
    }
}
