/*
 * Fills a table of 24-byte entries hanging off the fixed block at 0x21324d0, working only through
 * the shared RecompContext registers, emulated Memory and the Scheduler cycle count. It takes an
 * entry count from FUN_0203DBD8 and stores it at +36. It then gets an array for that many entries
 * from FUN_02026998, stores the pointer at +72 and sets bytes +16 and +17 of each entry to 0xFF.
 * Next it walks the 20-byte records reached through +32, up to the count at +52, and for each
 * record whose first halfword is nonzero and for which FUN_0203E628 returns nonzero it fills the
 * next free entry from data the callees leave in a stack buffer. Finally it derives the word at
 * +20 from the filled-entry count via two FUN_020185E8 calls, writes three fixed words, and
 * restores registers before returning or jumping on. Every call is wrapped in
 * PushActiveCall/PopActiveCall so an unwind can stop at, and later resume from, the label after
 * it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
/// <summary>
/// Function: FUN_0203f15c @ 0x0203f15c
/// </summary>
        public static void FUN_0203F15C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203f15c);
            // The entry LR without its Thumb bit is kept so the epilogue can tell a plain return
            // to the caller from a jump to some other address.
            var __lr_base = ctx.R14 & ~1u;
            // When resuming after an unwind, control jumps straight to the label of the pending
            // return address; each TakePendingResume call tests one address and the first match
            // wins, and the prologue below is skipped, so registers and the frame are used as they
            // stand in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203f168)) goto L_0x0203f168;
                if (Recomp.TakePendingResume(0x203f176)) goto L_0x0203f176;
                if (Recomp.TakePendingResume(0x203f180)) goto L_0x0203f180;
                if (Recomp.TakePendingResume(0x203f192)) goto L_0x0203f192;
                if (Recomp.TakePendingResume(0x203f19e)) goto L_0x0203f19e;
                if (Recomp.TakePendingResume(0x203f1ba)) goto L_0x0203f1ba;
                if (Recomp.TakePendingResume(0x203f1c8)) goto L_0x0203f1c8;
                if (Recomp.TakePendingResume(0x203f1ce)) goto L_0x0203f1ce;
                if (Recomp.TakePendingResume(0x203f1fc)) goto L_0x0203f1fc;
                if (Recomp.TakePendingResume(0x203f204)) goto L_0x0203f204;
                if (Recomp.TakePendingResume(0x203f206)) goto L_0x0203f206;
                if (Recomp.TakePendingResume(0x203f218)) goto L_0x0203f218;
                if (Recomp.TakePendingResume(0x203f228)) goto L_0x0203f228;
                if (Recomp.TakePendingResume(0x203f22c)) goto L_0x0203f22c;
                if (Recomp.TakePendingResume(0x203f244)) goto L_0x0203f244;
                if (Recomp.TakePendingResume(0x203f24c)) goto L_0x0203f24c;
                if (Recomp.TakePendingResume(0x203f25a)) goto L_0x0203f25a;
                if (Recomp.TakePendingResume(0x203f260)) goto L_0x0203f260;
                if (Recomp.TakePendingResume(0x203f270)) goto L_0x0203f270;
                if (Recomp.TakePendingResume(0x203f274)) goto L_0x0203f274;
                if (Recomp.TakePendingResume(0x203f278)) goto L_0x0203f278;
                if (Recomp.TakePendingResume(0x203f27e)) goto L_0x0203f27e;
                if (Recomp.TakePendingResume(0x203f284)) goto L_0x0203f284;
                if (Recomp.TakePendingResume(0x203f292)) goto L_0x0203f292;
                if (Recomp.TakePendingResume(0x203f294)) goto L_0x0203f294;
                if (Recomp.TakePendingResume(0x203f2a8)) goto L_0x0203f2a8;
                if (Recomp.TakePendingResume(0x203f2b2)) goto L_0x0203f2b2;
                if (Recomp.TakePendingResume(0x203f2ba)) goto L_0x0203f2ba;
                if (Recomp.TakePendingResume(0x203f2c8)) goto L_0x0203f2c8;
            }
            // Charges fetch cycles for the entry block, then lets pending scheduler events run
            // once Cycles has reached NextEvent; the same pair recurs at the other noted blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f140, 2, true) + CPUTiming.FetchCycles(0x203f160, 4, true);
            Recomp.NoteBlock(ctx, 0x203f15c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f15c);
            var __sp_base = ctx.R13;
            // Pushes R3–R7 and LR as a 24-byte block below the caller's SP, lowest register at the
            // lowest address, the same layout the epilogue pops.
            var __sp_frame = __sp_base - 24u;
            Memory.Write32(__sp_frame + 0u, ctx.R3);
            Memory.Write32(__sp_frame + 4u, ctx.R4);
            Memory.Write32(__sp_frame + 8u, ctx.R5);
            Memory.Write32(__sp_frame + 12u, ctx.R6);
            Memory.Write32(__sp_frame + 16u, ctx.R7);
            Memory.Write32(__sp_frame + 20u, ctx.R14);
            // The six stores are sequential, so their saving is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving((__sp_frame + 0u), 6, true);
            ctx.R13 = __sp_frame;
            // Reserves 48 bytes of locals: [SP+0] keeps the incoming R1 pointer, [SP+4] the
            // current record offset, [SP+8] a halfword id, and SP+12 onward a work buffer used by
            // the callees.
            ctx.R13 = ctx.R13 - 48u;
            Memory.Write32(ctx.R13 + 0u, ctx.R1);
            // R7 counts filled entries and stays live across every call below; it starts at 0.
            ctx.R7 = 0u;
            ctx.Z = ctx.R7 == 0;
            ctx.N = (int)ctx.R7 < 0;
            // FUN_0203DBD8 is called with the caller's R0 still in place; R14 is set to the label
            // address plus 1 so the return lands in Thumb state at the next label.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203dbd8, true);
            ctx.R14 = 0x203f169;
            Recomp.PushActiveCall(0x203f168);
            Funcs.FUN_0203DBD8(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding, return at once unless TryResumeAt accepts this label, in
            // which case execution simply continues below; every call site repeats this check.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f168)) { return; }
            L_0x0203f168:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f160, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e0);
            // R4 holds the block base for the setup and fill loop; offsets +36, +72, +32 and +52
            // are all read through it.
            ctx.R4 = 0x21324d0;
            ctx.R1 = 24;
            // The count from FUN_0203DBD8 times 24 gives the array size in bytes, e.g. 5 entries
            // give 120.
            ctx.R1 = (uint)(ctx.R0 * ctx.R1);
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            {
                // Adding zero copies the size into R0 and sets flags that nothing reads before the
                // call.
                var a_0 = ctx.R1;
                var b_0 = 0u;
                var r_0 = a_0 + b_0;
                ctx.N = (int)r_0 < 0;
                ctx.Z = r_0 == 0;
                ctx.C = r_0 < a_0;
                ctx.V = (int)((a_0 ^ r_0) & (b_0 ^ r_0)) < 0;
                ctx.R0 = r_0;
            }
            // FUN_02026998 gets the byte size in R0, and its R0 result is kept at +72 as the entry
            // array pointer.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x203f177;
            Recomp.PushActiveCall(0x203f176);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f176)) { return; }
            L_0x0203f176:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f160, 5, true);
            Memory.Write32(ctx.R4 + 72, ctx.R0);
            ctx.R2 = 0u;
            // R7 is still 0, so R0 = 0xFFFFFFFF, whose low byte 0xFF is the fill value; R2 is the
            // index and R3 the 24-byte stride.
            ctx.R0 = (uint)(ctx.R7 - 1);
            ctx.R3 = 24;
            // Jumping to the test first means a count of zero runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f192, true);
            goto L_0x0203f192;
            L_0x0203f180:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f180, 9, true);
            Recomp.NoteBlock(ctx, 0x203f180);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f180);
            ctx.R1 = ctx.R2;
            // The array pointer is reloaded from +72 before each store rather than kept in a
            // register.
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R1 = (uint)(ctx.R3 * ctx.R1);
            ctx.R5 = ctx.R5 + ctx.R1;
            // Byte +16 of entry i gets 0xFF, e.g. i = 2 writes at array+64.
            Memory.Write8(ctx.R5 + 16, (byte)ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R2 = ctx.R2 + 1u;
            ctx.R1 = ctx.R5 + ctx.R1;
            // R1 still holds i*24 here, so this sets byte +17 of the same entry.
            Memory.Write8(ctx.R1 + 17, (byte)ctx.R0);
            L_0x0203f192:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f180, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36);
            {
                var a_1 = ctx.R2;
                var b_1 = ctx.R1;
                var r_1 = unchecked(a_1 - b_1);
                ctx.N = (int)r_1 < 0;
                ctx.V = (int)((a_1 ^ b_1) & (a_1 ^ r_1)) < 0;
            }
            // N != V after R2 minus the count is a signed less-than, so a count of 3 runs i = 0,
            // 1, 2, and a zero or negative count runs nothing.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f180, true);
                goto L_0x0203f180;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f180, 3, true);
            // R6 indexes the source records; control goes to the bottom test first, so a record
            // count at +52 of zero or less skips the body entirely.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e0);
            ctx.R4 = 0x21324d0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f294, true);
            goto L_0x0203f294;
            L_0x0203f19e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f180, 1, true) + CPUTiming.FetchCycles(0x203f1a0, 8, true);
            Recomp.NoteBlock(ctx, 0x203f19e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f19e);
            ctx.R0 = 0u;
            // Clears the word at [SP+24], inside the work buffer, for every record before the
            // callees fill it.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = 20;
            // Source records are 20 bytes, so record 3 starts 60 bytes past the pointer at +32;
            // the offset stays at [SP+4] for later use.
            ctx.R0 = (uint)(ctx.R6 * ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0);
            ctx.Z = ctx.R0 == 0;
            // A record whose first halfword is zero is skipped without using an entry.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f292, true);
                goto L_0x0203f292;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1a0, 5, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            // FUN_0203DC3C gets R0 = SP+28 as its output area and R1 = the record address, pointer
            // +32 plus offset.
            ctx.R0 = ctx.R13 + 28;
            {
                var a_2 = ctx.R1;
                var b_2 = ctx.R2;
                var r_2 = a_2 + b_2;
                ctx.N = (int)r_2 < 0;
                ctx.Z = r_2 == 0;
                ctx.C = r_2 < a_2;
                ctx.V = (int)((a_2 ^ r_2) & (b_2 ^ r_2)) < 0;
                ctx.R1 = r_2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203dc3c, true);
            ctx.R14 = 0x203f1bb;
            Recomp.PushActiveCall(0x203f1ba);
            Funcs.FUN_0203DC3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f1ba)) { return; }
            L_0x0203f1ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1a0, 3, true) + CPUTiming.FetchCycles(0x203f1c0, 4, true);
            ctx.R0 = ctx.R13 + 12;
            // SP+12+16 is SP+28, so this is the first halfword FUN_0203DC3C wrote; it is saved at
            // [SP+8] as the id for the next two calls and for entry field +4.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 16);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R13 + 12;
            // FUN_0203C8C0 gets the buffer at SP+12 and the id in R1; the bytes read later at
            // buffer offsets +2, +21 and +24 lie in this buffer.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0, true);
            ctx.R14 = 0x203f1c9;
            Recomp.PushActiveCall(0x203f1c8);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f1c8)) { return; }
            L_0x0203f1c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1c0, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            // FUN_0203E628 is called with the id; a zero result skips the record, so only accepted
            // records consume an entry and advance R7.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203e628, true);
            ctx.R14 = 0x203f1cf;
            Recomp.PushActiveCall(0x203f1ce);
            Funcs.FUN_0203E628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f1ce)) { return; }
            L_0x0203f1ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1c0, 2, true);
            {
                var a_3 = ctx.R0;
                ctx.Z = a_3 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f292, true);
                goto L_0x0203f292;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1c0, 7, true) + CPUTiming.FetchCycles(0x203f1e0, 11, true);
            ctx.R0 = 24;
            ctx.R5 = ctx.R7;
            // R5 = R7*24 is the offset of the next free entry, e.g. the third accepted record (R7
            // = 2) uses offset 48; R5 stays fixed for the rest of this record.
            ctx.R5 = (uint)(ctx.R0 * ctx.R5);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = 0u;
            // Byte +16 becomes 0, replacing the 0xFF fill, and byte +17 takes the low byte of the
            // record index R6.
            Memory.Write8(ctx.R1 + 16, (byte)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write8(ctx.R0 + 17, (byte)ctx.R6);
            ctx.R0 = ctx.R13 + 12;
            // Buffer byte +2 becomes the entry's first word, then is tested again so that 4 and 5
            // can be swapped.
            ctx.R1 = (uint)Memory.Read8(ctx.R0 + 2);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
            ctx.R0 = ctx.R13 + 12;
            ctx.R0 = (uint)Memory.Read8(ctx.R0 + 2);
            {
                var a_4 = ctx.R0;
                var b_4 = 4u;
                var r_4 = unchecked(a_4 - b_4);
                ctx.Z = r_4 == 0u;
            }
            // A value of 4 is rewritten as 5 through the store at f204; the next test rewrites 5
            // as 4, and any other value keeps the store already made.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f1fc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1e0, 3, true);
                // R1 is reloaded with the array pointer because the store at the label adds R5 to
                // it.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
                ctx.R0 = 5u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f204, true);
                goto L_0x0203f204;
            }
            L_0x0203f1fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f1e0, 2, true);
            {
                var a_5 = ctx.R0;
                var b_5 = 5u;
                var r_5 = unchecked(a_5 - b_5);
                ctx.Z = r_5 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f206, true);
                goto L_0x0203f206;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f200, 2, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R0 = 4u;
            L_0x0203f204:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f200, 1, true);
            Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
            L_0x0203f206:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f200, 8, true);
            // Field +4 of the entry gets the id saved at [SP+8].
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            // R1 becomes the word at the incoming pointer kept at [SP+0], or 1 when that pointer
            // is zero; this selector decides how field +8 is filled.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0);
            ctx.R1 = 1u;
            {
                var a_6 = ctx.R0;
                ctx.Z = a_6 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f218, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f200, 1, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0);
            }
            L_0x0203f218:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f200, 4, true);
            ctx.R0 = 0u;
            // ~0 is 0xFFFFFFFF; a selector equal to it is stored unchanged into field +8.
            ctx.R0 = ~ctx.R0;
            {
                var a_7 = ctx.R1;
                var b_7 = ctx.R0;
                var r_7 = unchecked(a_7 - b_7);
                ctx.Z = r_7 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f22c, true);
                goto L_0x0203f22c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f220, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            L_0x0203f228:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f220, 2, true);
            // Shared store of R0 into field +8 of the entry at R1; the 0xFFFFFFFF, constant 1 and
            // FUN_0203E918 paths all meet here.
            Recomp.NoteBlock(ctx, 0x203f228);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203f228);
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f284, true);
            goto L_0x0203f284;
            L_0x0203f22c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f220, 2, true);
            {
                // A selector of 2 with the record pointer at +32 equal to 0x21a0410 takes field +8
                // from buffer byte +21 when buffer byte +2 is 27, and stores 1 otherwise; every
                // other selector or pointer goes to f24c.
                var a_8 = ctx.R1;
                var b_8 = 2u;
                var r_8 = unchecked(a_8 - b_8);
                ctx.Z = r_8 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f24c, true);
                goto L_0x0203f24c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f220, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e4);
            ctx.R0 = 0x21a0410;
            {
                var a_9 = ctx.R1;
                var b_9 = ctx.R0;
                var r_9 = unchecked(a_9 - b_9);
                ctx.Z = r_9 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f24c, true);
                goto L_0x0203f24c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f220, 4, true);
            ctx.R0 = ctx.R13 + 12;
            // The buffer byte is read again because R0 was overwritten by the pointer compare.
            ctx.R0 = (uint)Memory.Read8(ctx.R0 + 2);
            {
                var a_10 = ctx.R0;
                var b_10 = 27u;
                var r_10 = unchecked(a_10 - b_10);
                ctx.Z = r_10 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f244, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f240, 2, true);
                ctx.R0 = ctx.R13 + 12;
                // R0 must point at the buffer because f270 reads its byte +21 through R0.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f270, true);
                goto L_0x0203f270;
            }
            L_0x0203f244:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f240, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f228, true);
            goto L_0x0203f228;
            L_0x0203f24c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f240, 4, true);
            // A pointer of 0x21a0410 here means the selector was not 2, and field +8 becomes
            // FUN_0203E918's R0 result for the buffer at SP+12; all four flags are set but only Z
            // is tested.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e4);
            ctx.R0 = 0x21a0410;
            {
                var a_11 = ctx.R1;
                var b_11 = ctx.R0;
                var r_11 = unchecked(a_11 - b_11);
                ctx.N = (int)r_11 < 0;
                ctx.Z = r_11 == 0;
                ctx.C = a_11 >= b_11;
                ctx.V = (int)((a_11 ^ b_11) & (a_11 ^ r_11)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f260, true);
                goto L_0x0203f260;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f240, 3, true);
            ctx.R0 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203e918, true);
            ctx.R14 = 0x203f25b;
            Recomp.PushActiveCall(0x203f25a);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f25a)) { return; }
            L_0x0203f25a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f240, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            // FUN_0203E918 may change R1, so the entry address is rebuilt before the shared store.
            ctx.R1 = ctx.R1 + ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f228, true);
            goto L_0x0203f228;
            L_0x0203f260:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e8);
            // For a record pointer of 0x219fb88, field +8 takes buffer byte +21 when buffer byte
            // +2 is 27 and buffer byte +24 otherwise; any other pointer uses the word table at
            // f278.
            ctx.R0 = 0x219fb88;
            {
                var a_12 = ctx.R1;
                var b_12 = ctx.R0;
                var r_12 = unchecked(a_12 - b_12);
                ctx.Z = r_12 == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f278, true);
                goto L_0x0203f278;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 5, true);
            ctx.R0 = ctx.R13 + 12;
            ctx.R0 = (uint)Memory.Read8(ctx.R0 + 2);
            {
                var a_13 = ctx.R0;
                var b_13 = 27u;
                var r_13 = unchecked(a_13 - b_13);
                ctx.Z = r_13 == 0u;
            }
            // R0 is set before the branch because both f270 and f274 index the buffer through it.
            ctx.R0 = ctx.R13 + 12;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f274, true);
                goto L_0x0203f274;
            }
            L_0x0203f270:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 2, true);
            ctx.R1 = (uint)Memory.Read8(ctx.R0 + 21);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f27e, true);
            goto L_0x0203f27e;
            L_0x0203f274:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 2, true);
            ctx.R1 = (uint)Memory.Read8(ctx.R0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203f27e, true);
            goto L_0x0203f27e;
            L_0x0203f278:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2ec);
            ctx.R0 = 0x219f890;
            // Reads word R6 of the table at 0x219f890, e.g. record 3 reads 0x219f89c.
            ctx.R1 = ctx.R6 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            L_0x0203f27e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f260, 1, true) + CPUTiming.FetchCycles(0x203f280, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R0 = ctx.R0 + ctx.R5;
            // Stores whichever value f270, f274 or f278 picked into field +8.
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            L_0x0203f284:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f280, 7, true);
            // Field +20 keeps the source record's address, rebuilt from the pointer at +32 and the
            // offset at [SP+4]; R7 rises only on this path, so each accepted record takes exactly
            // one entry.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            ctx.R7 = ctx.R7 + 1u;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 72);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            L_0x0203f292:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f280, 1, true);
            // Every record, skipped or accepted, advances R6.
            ctx.R6 = ctx.R6 + 1u;
            L_0x0203f294:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f280, 3, true);
            // Same signed less-than test as the fill loop, against the record count at +52.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 52);
            {
                var a_14 = ctx.R6;
                var b_14 = ctx.R0;
                var r_14 = unchecked(a_14 - b_14);
                ctx.N = (int)r_14 < 0;
                ctx.V = (int)((a_14 ^ b_14) & (a_14 ^ r_14)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f19e, true);
                goto L_0x0203f19e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f280, 3, true) + CPUTiming.FetchCycles(0x203f2a0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e0);
            // R5 is the block base again; [R5+16] is cleared, then FUN_020185E8 is called with R0
            // = filled-entry count and R1 = 6.
            ctx.R5 = 0x21324d0;
            ctx.R6 = 0u;
            {
                var a_15 = ctx.R7;
                var b_15 = 0u;
                var r_15 = a_15 + b_15;
                ctx.C = r_15 < a_15;
                ctx.V = (int)((a_15 ^ r_15) & (b_15 ^ r_15)) < 0;
                ctx.R0 = r_15;
            }
            {
                var a_16 = 6u;
                ctx.N = (int)a_16 < 0;
                ctx.Z = a_16 == 0u;
                ctx.R1 = a_16;
            }
            Memory.Write32(ctx.R5 + 16, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
            ctx.R14 = 0x203f2a9;
            Recomp.PushActiveCall(0x203f2a8);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f2a8)) { return; }
            L_0x0203f2a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2a0, 3, true);
            // Its R0 result minus 1 is stored at +20 and clamped at 0: a result of 0 gives
            // 0xFFFFFFFF, which is replaced by R6, still 0.
            ctx.R4 = (uint)(ctx.R0 - 1);
            ctx.N = (int)ctx.R4 < 0;
            Memory.Write32(ctx.R5 + 20, ctx.R4);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f2b2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2a0, 2, true);
                ctx.R4 = ctx.R6;
                Memory.Write32(ctx.R5 + 20, ctx.R6);
            }
            L_0x0203f2b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2a0, 4, true);
            {
                // A second call is made with the same arguments; R4 still holds the clamped value.
                var a_17 = ctx.R7;
                var b_17 = 0u;
                var r_17 = a_17 + b_17;
                ctx.C = r_17 < a_17;
                ctx.V = (int)((a_17 ^ r_17) & (b_17 ^ r_17)) < 0;
                ctx.R0 = r_17;
            }
            {
                var a_18 = 6u;
                ctx.N = (int)a_18 < 0;
                ctx.Z = a_18 == 0u;
                ctx.R1 = a_18;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
            ctx.R14 = 0x203f2bb;
            Recomp.PushActiveCall(0x203f2ba);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203f2ba)) { return; }
            L_0x0203f2ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2a0, 2, true);
            {
                // When this call's R1 result is nonzero and the entry count is above 6 (signed),
                // +20 is raised by one, e.g. a clamped 1 becomes 2; a zero R1 or a count of 6 or
                // less leaves it.
                var a_19 = ctx.R1;
                var b_19 = 0u;
                var r_19 = unchecked(a_19 - b_19);
                ctx.Z = r_19 == 0u;
                ctx.C = a_19 >= b_19;
                ctx.V = (int)((a_19 ^ b_19) & (a_19 ^ r_19)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203f2c8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2a0, 1, true) + CPUTiming.FetchCycles(0x203f2c0, 1, true);
                {
                    var a_20 = ctx.R7;
                    var b_20 = 6u;
                    var r_20 = unchecked(a_20 - b_20);
                    ctx.N = (int)r_20 < 0;
                    ctx.Z = r_20 == 0;
                    ctx.C = a_20 >= b_20;
                    ctx.V = (int)((a_20 ^ b_20) & (a_20 ^ r_20)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203f2c8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203f2c0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2e0);
                    ctx.R0 = 0x21324d0;
                    {
                        var a_21 = ctx.R4;
                        var b_21 = 1u;
                        var r_21 = a_21 + b_21;
                        ctx.C = r_21 < a_21;
                        ctx.V = (int)((a_21 ^ r_21) & (b_21 ^ r_21)) < 0;
                        ctx.R4 = r_21;
                    }
                    Memory.Write32(ctx.R0 + 20, ctx.R4);
                }
            }
            // eret gets the popped return address, whose bit 0 later sets the Thumb bit in CPSR.
            uint eret = 0;
            L_0x0203f2c8:
            do
            {
                // Writes 89, 16 and 0 to three fixed addresses before the frame is released.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203f2c0, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2f0);
                ctx.R0 = 0x21a4868;
                ctx.R1 = 89;
                Memory.Write32(ctx.R0 + 0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2f4);
                ctx.R0 = 0x21a4838;
                ctx.R1 = 16;
                Memory.Write32(ctx.R0 + 0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203f2f8);
                ctx.R1 = 0x21a4820;
                ctx.R0 = 0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R1 + 0, ctx.R0);
                // Drops the 48-byte locals, then pops R3–R7 and the return address from the
                // 24-byte save area in push order.
                ctx.R13 = ctx.R13 + 48;
                {
                    var __at = ctx.R13;
                    ctx.R3 = Memory.Read32(__at + 0);
                    ctx.R4 = Memory.Read32(__at + 4);
                    ctx.R5 = Memory.Read32(__at + 8);
                    ctx.R6 = Memory.Read32(__at + 12);
                    ctx.R7 = Memory.Read32(__at + 16);
                    eret = Memory.Read32(__at + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__at + 0, 6, false);
                    ctx.R13 = __at + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(eret, (eret & 1u) != 0u);

                    // Returning to the caller's own LR ends the function; after the label the CPSR
                    // Thumb bit (0x20) is set or cleared from bit 0 of the popped address.
                    if ((eret & ~1u) == __lr_base) goto __fn_return;

                    var __target = eret & ~1u;
                    // Any other popped address that matches a label of this function continues
                    // there; the nested comparisons halve the address range to find it.
                    if (__target <= 0x203f244u)
                    {
                        if (__target <= 0x203f204u)
                        {
                            if (__target <= 0x203f192u)
                            {
                                if (__target == 0x203f180) goto L_0x0203f180;
                                if (__target == 0x203f192) goto L_0x0203f192;
                            }
                            else
                            {
                                if (__target == 0x203f19e) goto L_0x0203f19e;
                                if (__target == 0x203f1fc) goto L_0x0203f1fc;
                                if (__target == 0x203f204) goto L_0x0203f204;
                            }
                        }
                        else
                        {
                            if (__target <= 0x203f218u)
                            {
                                if (__target == 0x203f206) goto L_0x0203f206;
                                if (__target == 0x203f218) goto L_0x0203f218;
                            }
                            else
                            {
                                if (__target == 0x203f228) goto L_0x0203f228;
                                if (__target == 0x203f22c) goto L_0x0203f22c;
                                if (__target == 0x203f244) goto L_0x0203f244;
                            }
                        }
                    }
                    else
                    {
                        if (__target <= 0x203f278u)
                        {
                            if (__target <= 0x203f260u)
                            {
                                if (__target == 0x203f24c) goto L_0x0203f24c;
                                if (__target == 0x203f260) goto L_0x0203f260;
                            }
                            else
                            {
                                if (__target == 0x203f270) goto L_0x0203f270;
                                if (__target == 0x203f274) goto L_0x0203f274;
                                if (__target == 0x203f278) goto L_0x0203f278;
                            }
                        }
                        else
                        {
                            if (__target <= 0x203f292u)
                            {
                                if (__target == 0x203f27e) goto L_0x0203f27e;
                                if (__target == 0x203f284) goto L_0x0203f284;
                                if (__target == 0x203f292) goto L_0x0203f292;
                            }
                            else
                            {
                                if (__target == 0x203f294) goto L_0x0203f294;
                                if (__target == 0x203f2b2) goto L_0x0203f2b2;
                                if (__target == 0x203f2c8) goto L_0x0203f2c8;
                            }
                        }
                    }

                    // An address inside this function's span, 0x203f15e up to 0x203f2fb, that is
                    // not a label raises a JumpError; an address outside goes to IndirectJump, and
                    // TailJump then gets R14 from before that jump and the entry LR base.
                    if (((eret & ~1u) - 0x203f15eu) < 0x19e)
                    {
                        throw Recomp.JumpError("FUN_0203F15C", 0x0203f2dcu, eret);
                    }
                    var __ret_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, eret);
                    Recomp.TailJump(ctx, __ret_lr, __lr_base);
                }
            } while (false);
            __fn_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((eret & 1u) != 0u ? 0x20u : 0u), 0xFF);
        }
    }
}
