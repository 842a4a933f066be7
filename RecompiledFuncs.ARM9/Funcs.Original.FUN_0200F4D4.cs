/*
 * Formats text in the manner of printf. It walks a NUL-terminated format string and sends literal
 * runs, converted values, signs and padding to an output callback in R6, whose first argument is
 * R7. It returns the number of characters produced, or -1 when the callback fails or a null
 * pointer is refused. Each switch case is one Thumb block keyed by its address, and pc names the
 * next block to run. State passes between blocks only through the registers in ctx, the stack
 * frame in emulated memory and the shared Cycles counter. For each spec, FUN_0200E570 parses into
 * sp+60 before the conversion character is dispatched. Most conversions then leave a text pointer
 * in R5 and a length at sp+24 for the shared output stage at 0x0200F94C. Calls go through Call and
 * CallIndirect, and each normal exit goes through ReturnOrBranch, which pops the frame and either
 * returns or continues at a block named by the popped address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0200F4D4
        public static void FUN_0200F4D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200F4D4);
            // Caller's return address without the Thumb bit. ReturnOrBranch compares popped
            // targets against it to tell a real return from a jump.
            uint svcBx = ctx.R14 & ~1u;
            // pc holds the address of the next block to run. Starting at the entry address sends
            // the first pass through the prologue case, which builds the frame every other block
            // indexes.
            uint pc = 0x0200F4D4;
            // A pending resume restarts the function at the block it names instead of the
            // prologue. A point not in this list is not taken, and execution begins at the entry.
            if (Recomp.HasPendingResume)
            {
                // Candidates are offered to TakePendingResume in ascending order, and the first
                // one it accepts becomes pc.
                ReadOnlySpan<uint> resumePoints =
                [
                    0x0200F4F8, 0x0200F502, 0x0200F50E, 0x0200F520, 0x0200F524, 0x0200F526, 0x0200F536, 0x0200F54C,
                    0x0200F560, 0x0200F56A, 0x0200F578, 0x0200F59C, 0x0200F5A2, 0x0200F5A4, 0x0200F5AA, 0x0200F5E4,
                    0x0200F5EA, 0x0200F5EC, 0x0200F5F4, 0x0200F5F8, 0x0200F600, 0x0200F604, 0x0200F61A, 0x0200F620,
                    0x0200F626, 0x0200F62C, 0x0200F638, 0x0200F644, 0x0200F650, 0x0200F658, 0x0200F674, 0x0200F67A,
                    0x0200F694, 0x0200F698, 0x0200F69A, 0x0200F69E, 0x0200F6A0, 0x0200F6A2, 0x0200F6AC, 0x0200F6B0,
                    0x0200F6C6, 0x0200F6CC, 0x0200F6D2, 0x0200F6D8, 0x0200F6E4, 0x0200F6F0, 0x0200F6FC, 0x0200F704,
                    0x0200F720, 0x0200F726, 0x0200F740, 0x0200F744, 0x0200F746, 0x0200F750, 0x0200F780, 0x0200F786,
                    0x0200F790, 0x0200F7C0, 0x0200F7C4, 0x0200F7C6, 0x0200F7C8, 0x0200F7EE, 0x0200F7FC, 0x0200F802,
                    0x0200F80E, 0x0200F814, 0x0200F816, 0x0200F820, 0x0200F836, 0x0200F844, 0x0200F84A, 0x0200F86A,
                    0x0200F87E, 0x0200F884, 0x0200F88A, 0x0200F88C, 0x0200F8A8, 0x0200F8B6, 0x0200F8BE, 0x0200F8DC,
                    0x0200F8E2, 0x0200F8E8, 0x0200F8EA, 0x0200F8F4, 0x0200F8F6, 0x0200F8F8, 0x0200F8FA, 0x0200F906,
                    0x0200F90C, 0x0200F910, 0x0200F916, 0x0200F91C, 0x0200F928, 0x0200F93C, 0x0200F94C, 0x0200F95E,
                    0x0200F970, 0x0200F980, 0x0200F994, 0x0200F99C, 0x0200F9AE, 0x0200F9C4, 0x0200F9CC, 0x0200F9E0,
                    0x0200F9E8, 0x0200F9EE, 0x0200F9F8, 0x0200FA0C, 0x0200FA14, 0x0200FA22, 0x0200FA36, 0x0200FA46,
                    0x0200FA52, 0x0200FA66, 0x0200FA6E, 0x0200FA74, 0x0200FA7E,
                ];
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        // Only one resume point is taken. Stopping here leaves any other
                        // candidates unoffered.
                        break;
                    }
                }
            }

            // Each case ends by setting pc and continuing, or by returning from the method once
            // ReturnOrBranch or a failed call says so.
            while (true)
            {
                switch (pc)
                {
                    case 0x0200F4D4:
                    {
                        // Instruction fetches are charged per 32-byte-aligned address. Here 6
                        // Thumb instructions run from 0x0200F4D4 up to 0x0200F4E0, and 12 more run
                        // up to 0x0200F4F8.
                        Cycles += CPUTiming.FetchCycles(0x0200F4C0, 6, true) + CPUTiming.FetchCycles(0x0200F4E0, 12, true);
                        EnterBlock(ctx, 0x0200F4D4);
                        // Frame after the prologue: sp+0..587 locals, sp+588..607 saved R4-R7 and
                        // return address, sp+608..623 the spilled R0-R3. sp+620 thus holds R3,
                        // used as the argument cursor, and sp+624 is the first argument passed on
                        // the caller's stack.
                        uint sp = ctx.R13 - 16;
                        // The four argument registers land directly below the caller's stack
                        // arguments, so the spilled R3 sits one word before the fifth argument.
                        Write32(sp, ctx.R0);
                        Write32(sp + 4, ctx.R1);
                        Write32(sp + 8, ctx.R2);
                        Write32(sp + 12, ctx.R3);
                        // The four consecutive stores cost less than four separate ones, and
                        // SequentialSaving gives the amount taken back off Cycles.
                        Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                        // R13 changes only after all four stores, as a single multi-register push
                        // would leave it.
                        ctx.R13 = sp;
                        sp = ctx.R13 - 20;
                        Write32(sp, ctx.R4);
                        Write32(sp + 4, ctx.R5);
                        Write32(sp + 8, ctx.R6);
                        Write32(sp + 12, ctx.R7);
                        // The saved R14 ends up at sp+604 once the locals are reserved.
                        // ReturnOrBranch later pops it into R3 and branches to it.
                        Write32(sp + 16, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(sp, 5, true);
                        ctx.R13 = sp;
                        // 508 + 80 = 588 bytes of locals, taken in two steps because a single
                        // Thumb stack adjustment encodes at most 508.
                        ctx.R13 -= 508;
                        ctx.R13 -= 80;
                        // R6 is the output callback and R7 its first argument. Every piece is sent
                        // as (R7, pointer, length), and a zero result means failure.
                        ctx.R6 = ctx.R0;
                        // The fifth argument stays in its slot at sp+624 for the null-pointer and
                        // count-conversion checks.
                        ctx.R0 = Loads.Word(ctx.R13 + 624);
                        // R7 keeps the callback's first argument for every output call. Calls
                        // preserve R4-R7, so it survives them.
                        ctx.R7 = ctx.R1;
                        Write32(ctx.R13 + 624, ctx.R0);
                        // R0 = sp+56 is the base for the small byte fields: sp+56 is the
                        // trailing-space slot, sp+57 the pad character and sp+60 onward the parsed
                        // spec.
                        ctx.R1 = 32;
                        ctx.R0 = ctx.R13 + 56;
                        // ' ' (32) is the initial pad character at sp+57. It is rewritten for each
                        // right-justified spec.
                        Write8(ctx.R0 + 1, (byte)ctx.R1);
                        ctx.R0 = 0;
                        // sp+52 counts characters written so far. It is the success result and the
                        // value a count conversion stores.
                        Write32(ctx.R13 + 52, ctx.R0);
                        // R2 is the format string. Its first byte decides whether any formatting
                        // runs at all.
                        ctx.R0 = ctx.R2;
                        // An empty format returns 0 without calling the output callback.
                        ctx.R0 = Read8(ctx.R0);
                        // The format cursor lives at sp+12 because R0-R3 do not survive calls.
                        // Each later block reloads it from there.
                        Write32(ctx.R13 + 12, ctx.R2);
                        Subs(ctx, ctx.R0, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F524, true);
                            pc = 0x0200F524;
                            continue;
                        }
                        pc = 0x0200F4F8;
                        continue;
                    }
                    case 0x0200F4F8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F4E0, 4, true) + CPUTiming.FetchCycles(0x0200F500, 1, true);
                        EnterBlock(ctx, 0x0200F4F8);
                        // The top of the per-spec loop. It is re-entered from 0x0200FA74 after
                        // each spec while the format has characters left.
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        ctx.R1 = 37;
                        ctx.N = false;
                        ctx.Z = false;
                        // The 37 placed in R4 is relied on later. The failure exits at 0x0200F526
                        // and 0x0200F54C compute -1 from it.
                        ctx.R4 = 37;
                        // FUN_0200FEC0 gets the format cursor and 37 ('%'). Its result, kept in
                        // sp+28, is zero when the rest is plain text, otherwise the pointer where
                        // the next spec starts.
                        if (!Call(ctx, Funcs.FUN_0200FEC0, 0x0200FEC0, 0x0200F502)) return;
                        pc = 0x0200F502;
                        continue;
                    }
                    case 0x0200F502:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F500, 3, true);
                        // The '%' pointer is saved before the test, so the fallback at 0x0200F916
                        // can print from it after the spec has been parsed.
                        Write32(ctx.R13 + 28, ctx.R0);
                        Subs(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F536, true);
                            pc = 0x0200F536;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F500, 3, true);
                        // The cursor reloaded here is the start of the plain text that remains.
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        // No spec left: FUN_0200FD20 supplies the length of the remaining text,
                        // sent as one piece.
                        if (!Call(ctx, Funcs.FUN_0200FD20, 0x0200FD20, 0x0200F50E)) return;
                        pc = 0x0200F50E;
                        continue;
                    }
                    case 0x0200F50E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F500, 6, true);
                        // R2 keeps the remaining text's length. It is both the callback's length
                        // argument and the amount added to the count.
                        ctx.R2 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        // The piece is added to the count before the callback runs. A failing
                        // callback then returns -1, so a partial count is never reported.
                        ctx.R0 = ctx.R0 + ctx.R2;
                        Write32(ctx.R13 + 52, ctx.R0);
                        // A zero length skips the callback and returns the count directly.
                        Subs(ctx, ctx.R2, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F524, true);
                            pc = 0x0200F524;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F500, 3, true);
                        // The callback receives (R7, cursor, length) in R0, R1 and R2.
                        ctx.R1 = Loads.Word(ctx.R13 + 12);
                        ctx.R0 = Adds(ctx, ctx.R7, 0);
                        // The odd return address 0x0200F521 is block 0x0200F520 plus the Thumb
                        // bit.
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F521)) return;
                        pc = 0x0200F520;
                        continue;
                    }
                    case 0x0200F520:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F520, 2, true);
                        // A nonzero callback result goes to 0x0200F524 and returns the count. Zero
                        // goes to 0x0200F526 and returns -1.
                        Subs(ctx, ctx.R0, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F526, true);
                            pc = 0x0200F526;
                            continue;
                        }
                        pc = 0x0200F524;
                        continue;
                    }
                    case 0x0200F524:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F520, 1, true);
                        // 0x0200FA7E is the shared epilogue that returns the count held at sp+52.
                        Cycles += CPUTiming.JumpCycles(0x0200FA7E, true);
                        pc = 0x0200FA7E;
                        continue;
                    }
                    case 0x0200F526:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F520, 8, true);
                        // The 588 bytes of locals are released in the same two steps the prologue
                        // used to reserve them.
                        ctx.R13 += 508;
                        // R4 is callee-saved, so it still holds the 37 loaded before the search
                        // call, and 37 - 38 gives 0xFFFFFFFF, the -1 failure result.
                        ctx.R4 = ctx.R4 - 38;
                        ctx.R13 += 80;
                        ctx.R0 = Adds(ctx, ctx.R4, 0);
                        // ReturnOrBranch gets this block's exit address only to name the site in
                        // an error. A result of 0 means the method has returned.
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F534);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F536:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F520, 5, true) + CPUTiming.FetchCycles(0x0200F540, 3, true);
                        // R1 is the '%' position returned by the search, and sp+12 is still the
                        // cursor where the literal run starts.
                        ctx.R1 = ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        // Literal text before the spec: a cursor at 0x100 with the spec at 0x104
                        // gives 4 characters.
                        ctx.R2 = ctx.R1 - ctx.R0;
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        ctx.R0 = ctx.R0 + ctx.R2;
                        Write32(ctx.R13 + 52, ctx.R0);
                        // A zero length means the spec begins right at the cursor, so no literal
                        // piece is sent.
                        Subs(ctx, ctx.R2, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F560, true);
                            pc = 0x0200F560;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F540, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 12);
                        ctx.R0 = Adds(ctx, ctx.R7, 0);
                        // The literal run goes out from the cursor with the length just computed.
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F54D)) return;
                        pc = 0x0200F54C;
                        continue;
                    }
                    case 0x0200F54C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F540, 2, true);
                        // A nonzero result lets parsing continue. Zero falls through to the -1
                        // exit below.
                        Subs(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F560, true);
                            pc = 0x0200F560;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F540, 8, true);
                        ctx.R13 += 508;
                        // As above: R4 still holds 37 from the search call, so this returns 37 -
                        // 38 = -1.
                        ctx.R4 = ctx.R4 - 38;
                        ctx.R13 += 80;
                        ctx.R0 = Adds(ctx, ctx.R4, 0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F55E);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F560:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 5, true);
                        // R0 is the '%' position, R1 the address of the argument cursor and R2 the
                        // spec block at sp+60.
                        ctx.R0 = Loads.Word(ctx.R13 + 28);
                        ctx.R1 = ctx.R13 + 620;
                        ctx.R2 = ctx.R13 + 60;
                        // The argument cursor at sp+620 is passed by address, so the parse may
                        // advance it. The spec is filled in at sp+60.
                        if (!Call(ctx, Funcs.FUN_0200E570, 0x0200E570, 0x0200F56A)) return;
                        pc = 0x0200F56A;
                        continue;
                    }
                    case 0x0200F56A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 5, true);
                        // The returned pointer is the new format cursor. The conversion character
                        // is read from sp+65 and the size code from sp+64.
                        Write32(ctx.R13 + 12, ctx.R0);
                        // R0 stays at sp+56 through the lowercase and count-store dispatch below,
                        // and later blocks read the size code through it.
                        ctx.R0 = ctx.R13 + 56;
                        ctx.R1 = Read8(ctx.R0 + 9);
                        // Characters are bytes 0 to 255, so this signed compare orders plain
                        // character codes. 97 is 'a'.
                        CompareNZV(ctx, ctx.R1, 97);
                        // Three ways out: characters above 'a' go to 0x0200F5AA, those below to
                        // 0x0200F578, and 'a' itself falls through to 0x0200F786.
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5AA, true);
                            pc = 0x0200F5AA;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 1, true);
                        if (ctx.N != ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F578, true);
                            pc = 0x0200F578;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F786, true);
                        pc = 0x0200F786;
                        continue;
                    }
                    case 0x0200F578:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 2, true);
                        // Above 'G' only 'X' (88) is handled, at 0x0200F5A4. Every other such
                        // character reaches the fallback.
                        CompareNZV(ctx, ctx.R1, 71);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5A4, true);
                            pc = 0x0200F5A4;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F560, 2, true) + CPUTiming.FetchCycles(0x0200F580, 1, true);
                        ctx.R0 = ctx.R1;
                        // Only 'A' through 'G' reach the table: anything above 'G' branched off
                        // earlier, and anything below 'A' goes to the '%' check.
                        uint index = ctx.R0 - 65;
                        ctx.N = (int)index < 0;
                        ctx.R0 = index;
                        if (ctx.N)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F59C, true);
                            pc = 0x0200F59C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F580, 6, true);
                        // The flag writes mirror what the shift instructions set. The jump below
                        // is taken whatever they hold.
                        uint doubled = ctx.R0 + ctx.R0;
                        ctx.V = (int)(ctx.R0 ^ doubled) < 0;
                        ctx.R0 = doubled;
                        // The halfword is read from 0x0200F58E plus twice the index. 'C' gives
                        // index 2 and reads 0x0200F592.
                        ctx.R0 = ctx.R0 + 0x0200F588;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                        ctx.R0 = ctx.R0 << 16;
                        uint offset = (uint)((int)ctx.R0 >> 16);
                        ctx.N = (int)offset < 0;
                        ctx.Z = offset == 0;
                        ctx.C = (ctx.R0 & 0x8000) != 0;
                        ctx.R0 = offset;
                        // The offset is added to 0x0200F590. The unmasked entry is charged as the
                        // jump, and bit 0 is dropped to pick the case.
                        uint entry = 0x0200F590 + ctx.R0;
                        Cycles += CPUTiming.JumpCycles(entry, true);
                        uint caseTarget = entry & ~1u;
                        // The offset table is read from emulated memory, so each target is checked
                        // against the blocks this method has. Any other entry throws.
                        if (caseTarget is 0x0200F746 or 0x0200F786 or 0x0200F916)
                        {
                            pc = caseTarget;
                            continue;
                        }
                        // The error names the table instruction at 0x0200F58C and the entry that
                        // matched no block.
                        throw Recomp.SwitchError(nameof(FUN_0200F4D4), 0x0200F58C, entry);
                    }
                    case 0x0200F59C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F580, 2, true);
                        // '%' prints a single '%' through 0x0200F910 without taking an argument.
                        // Any other character below 'A' reaches the fallback.
                        Subs(ctx, ctx.R1, 37);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5A2, true);
                            pc = 0x0200F5A2;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F910, true);
                        pc = 0x0200F910;
                        continue;
                    }
                    case 0x0200F5A2:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F5A4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 2, true);
                        // 'X' takes the unsigned path at 0x0200F6A2, the same one 'x' uses.
                        Subs(ctx, ctx.R1, 88);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6A2, true);
                            pc = 0x0200F6A2;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F5AA:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 2, true);
                        // Characters above 'u' go to 0x0200F5EC. Otherwise the index is taken from
                        // 'd'.
                        CompareNZV(ctx, ctx.R1, 117);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5EC, true);
                            pc = 0x0200F5EC;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 3, true);
                        ctx.R2 = ctx.R1;
                        // Index counted from 'd', so 'd' through 'u' give 0 to 17. Anything above
                        // 'u' left earlier, and anything below 'd' goes to the 'c' check.
                        uint index = ctx.R2 - 100;
                        ctx.N = (int)index < 0;
                        ctx.R2 = index;
                        if (ctx.N)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5E4, true);
                            pc = 0x0200F5E4;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5A0, 6, true);
                        uint doubled = ctx.R2 + ctx.R2;
                        ctx.V = (int)(ctx.R2 ^ doubled) < 0;
                        ctx.R2 = doubled;
                        // The halfword is read from 0x0200F5C0 plus twice the index, so 'd' reads
                        // 0x0200F5C0. Entries are offsets from 0x0200F5C2.
                        ctx.R2 = ctx.R2 + 0x0200F5BA;
                        ctx.R2 = Loads.Halfword(ctx.R2 + 6);
                        ctx.R2 = ctx.R2 << 16;
                        uint offset = (uint)((int)ctx.R2 >> 16);
                        ctx.N = (int)offset < 0;
                        ctx.Z = offset == 0;
                        ctx.C = (ctx.R2 & 0x8000) != 0;
                        ctx.R2 = offset;
                        uint entry = 0x0200F5C2 + ctx.R2;
                        Cycles += CPUTiming.JumpCycles(entry, true);
                        uint caseTarget = entry & ~1u;
                        // The six targets allowed are the signed, unsigned, floating, string,
                        // count-store and fallback paths.
                        if (caseTarget is 0x0200F5F8 or 0x0200F6A2 or 0x0200F746 or 0x0200F7C8 or 0x0200F88C or 0x0200F916)
                        {
                            pc = caseTarget;
                            continue;
                        }
                        throw Recomp.SwitchError(nameof(FUN_0200F4D4), 0x0200F5BE, entry);
                    }
                    case 0x0200F5E4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 2, true);
                        // Below 'd' only 'c' (99) is handled, and it goes to the single-character
                        // path. Anything else between 'a' and 'c' reaches the fallback.
                        Subs(ctx, ctx.R1, 99);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5EA, true);
                            pc = 0x0200F5EA;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F8FA, true);
                        pc = 0x0200F8FA;
                        continue;
                    }
                    case 0x0200F5EA:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F5EC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 2, true);
                        // Above 'u', 'x' (120) takes the unsigned path. Characters above 'x' go to
                        // 0x0200F5F4, and the rest reach the fallback.
                        Subs(ctx, ctx.R1, 120);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F5F4, true);
                            pc = 0x0200F5F4;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 1, true);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6A2, true);
                            pc = 0x0200F6A2;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F5F4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 2, true);
                        Subs(ctx, ctx.R1, 255);
                        // The jump is taken whatever the compare with 255 sets, so every character
                        // above 'x' ends at the fallback.
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F5F8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 3, true);
                        // R0 still holds sp+56 from 0x0200F56A, because the lowercase table worked
                        // in R2. This reads the size code at sp+64.
                        ctx.R0 = Read8(ctx.R0 + 8);
                        // Size byte at sp+64: only codes 4 and 6 take a 64-bit argument. Every
                        // other code, including 3, 7 and 8 tested here, pops a single word.
                        ctx.Z = ctx.R0 == 3;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F600, true);
                            pc = 0x0200F600;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F5E0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F62C, true);
                        pc = 0x0200F62C;
                        continue;
                    }
                    case 0x0200F600:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F600, 2, true);
                        // Codes 4 and 6 both reach the 64-bit pop at 0x0200F604. Code 6 gets there
                        // by the jump from 0x0200F61A.
                        ctx.Z = ctx.R0 == 4;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F61A, true);
                            pc = 0x0200F61A;
                            continue;
                        }
                        pc = 0x0200F604;
                        continue;
                    }
                    case 0x0200F604:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F600, 11, true);
                        EnterBlock(ctx, 0x0200F604);
                        // Two words from the cursor, low then high, into sp+40 and sp+44.
                        PopDoubleWordArgument(ctx, 40);
                        Cycles += CPUTiming.JumpCycles(0x0200F638, true);
                        pc = 0x0200F638;
                        continue;
                    }
                    case 0x0200F61A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F600, 2, true);
                        ctx.Z = ctx.R0 == 6;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F620, true);
                            pc = 0x0200F620;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F600, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F604, true);
                        pc = 0x0200F604;
                        continue;
                    }
                    case 0x0200F620:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F620, 2, true);
                        ctx.Z = ctx.R0 == 7;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F626, true);
                            pc = 0x0200F626;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F620, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F62C, true);
                        pc = 0x0200F62C;
                        continue;
                    }
                    case 0x0200F626:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F620, 2, true);
                        ctx.Z = ctx.R0 == 8;
                        // Both outcomes of the code-8 test reach the word pop. Only the cycle
                        // charge differs.
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F62C, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F620, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x0200F62C, true);
                        }
                        pc = 0x0200F62C;
                        continue;
                    }
                    case 0x0200F62C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F620, 6, true);
                        // PopWordArgument does not touch R0, so the size code is still there for
                        // the narrowing checks that follow.
                        PopWordArgument(ctx);
                        pc = 0x0200F638;
                        continue;
                    }
                    case 0x0200F638:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F620, 2, true);
                        // Code 2 is tested after both pops. A 64-bit pair never has code 2, so for
                        // it this block only passes control on.
                        ctx.Z = ctx.R0 == 2;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F644, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F620, 2, true) + CPUTiming.FetchCycles(0x0200F640, 2, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 48);
                            ctx.R1 = ctx.R1 << 16;
                            // Size code 2 narrows to a signed 16-bit value: 0x0001FFFF becomes
                            // 0xFFFFFFFF (-1).
                            ctx.R1 = (uint)((int)ctx.R1 >> 16);
                            Write32(ctx.R13 + 48, ctx.R1);
                        }
                        pc = 0x0200F644;
                        continue;
                    }
                    case 0x0200F644:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F640, 2, true);
                        // Code 1 narrows the word at sp+48 in place. The converter below then
                        // reads the narrowed value.
                        ctx.Z = ctx.R0 == 1;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F650, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F640, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 48);
                            ctx.R1 = ctx.R1 << 24;
                            // Size code 1 narrows to a signed byte: 0x180 becomes 0xFFFFFF80
                            // (-128).
                            ctx.R1 = (uint)((int)ctx.R1 >> 24);
                            Write32(ctx.R13 + 48, ctx.R1);
                        }
                        pc = 0x0200F650;
                        continue;
                    }
                    case 0x0200F650:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F640, 2, true);
                        // Codes 4 and 6 convert the 64-bit pair with FUN_0200EA50. All others
                        // convert the word at sp+48 with FUN_0200E8A4.
                        ctx.Z = ctx.R0 == 4;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F658, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F640, 2, true);
                            ctx.Z = ctx.R0 == 6;
                            if (!ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x0200F67A, true);
                                pc = 0x0200F67A;
                                continue;
                            }
                        }
                        pc = 0x0200F658;
                        continue;
                    }
                    case 0x0200F658:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F640, 4, true) + CPUTiming.FetchCycles(0x0200F660, 10, true);
                        // The spec block at sp+60 is passed by value. Copying its 16 bytes to sp-4
                        // leaves the first word to be reloaded into R3 and places the other 12
                        // bytes at sp, where the callee's stack arguments go.
                        ctx.R4 = ctx.R13;
                        // The 16-byte copy reaches from sp-4 to sp+12. Words beyond sp are the
                        // converter's stack arguments.
                        ctx.R4 = ctx.R4 - 4;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        // R3 takes the spec's first word back from sp-4, the slot the copy wrote
                        // first.
                        ctx.R3 = Loads.Word(ctx.R4);
                        // The 64-bit value goes in R0 (low) and R1 (high), as
                        // PopDoubleWordArgument stored it.
                        ctx.R0 = Loads.Word(ctx.R13 + 40);
                        ctx.R1 = Loads.Word(ctx.R13 + 44);
                        ctx.R2 = ctx.R13 + 588;
                        // Converter arguments are the value, the buffer end sp+588, and the spec.
                        // A zero return sends the spec to the fallback; anything else is the start
                        // of the text.
                        if (!Call(ctx, Funcs.FUN_0200EA50, 0x0200EA50, 0x0200F674)) return;
                        pc = 0x0200F674;
                        continue;
                    }
                    case 0x0200F674:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F660, 2, true);
                        // Adds sets Z from the returned pointer. Zero leads to the fallback
                        // through 0x0200F698, and anything else to the length step at 0x0200F69A.
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F698, true);
                            pc = 0x0200F698;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F660, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F69A, true);
                        pc = 0x0200F69A;
                        continue;
                    }
                    case 0x0200F67A:
                    {
                        Cycles += 3L + CPUTiming.FetchCycles(0x0200F660, 3, true) + CPUTiming.FetchCycles(0x0200F680, 10, true);
                        // Same by-value spec, shifted to sp-8 because R2 and R3 both carry spec
                        // words for this callee. The remaining 8 bytes land at sp.
                        ctx.R4 = ctx.R13;
                        // sp-8 moves the copy down one more word, so the callee's stack part
                        // starts at the third spec word.
                        ctx.R4 = ctx.R4 - 8;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        ctx.R0 = Loads.Word(ctx.R13 + 48);
                        ctx.R1 = ctx.R13 + 588;
                        // R2 and R3 take the first two spec words from sp-8 and sp-4. R4 is left
                        // pointing at sp, the stacked remainder.
                        uint source = ctx.R4;
                        ctx.R2 = Read32(source);
                        ctx.R3 = Read32(source + 4);
                        Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R4 = source + 8;
                        if (!Call(ctx, Funcs.FUN_0200E8A4, 0x0200E8A4, 0x0200F694)) return;
                        pc = 0x0200F694;
                        continue;
                    }
                    case 0x0200F694:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F680, 2, true);
                        // A zero result falls through to 0x0200F698 and the fallback. A nonzero
                        // result is the text start in R5.
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F69A, true);
                            pc = 0x0200F69A;
                            continue;
                        }
                        pc = 0x0200F698;
                        continue;
                    }
                    case 0x0200F698:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F680, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F69A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F680, 2, true);
                        EnterBlock(ctx, 0x0200F69A);
                        // Reached from every numeric and floating path with R5 as the text start
                        // the converter returned.
                        ctx.R0 = ctx.R13 + 584;
                        // Converted text is measured back from sp+587: a returned start of sp+580
                        // gives a length of 7.
                        ctx.R0 = ctx.R0 + 3;
                        pc = 0x0200F69E;
                        continue;
                    }
                    case 0x0200F69E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F680, 1, true);
                        EnterBlock(ctx, 0x0200F69E);
                        // The string path also arrives here, from 0x0200F87E, with R0 set to the
                        // pointer FUN_0200E48C returned. The length is then that pointer minus the
                        // string start.
                        ctx.R0 = ctx.R0 - ctx.R5;
                        pc = 0x0200F6A0;
                        continue;
                    }
                    case 0x0200F6A0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6A0, 1, true);
                        EnterBlock(ctx, 0x0200F6A0);
                        // Also entered from 0x0200F88A with R0 already the string length.
                        // 0x0200F90C stores it at sp+24.
                        Cycles += CPUTiming.JumpCycles(0x0200F90C, true);
                        pc = 0x0200F90C;
                        continue;
                    }
                    case 0x0200F6A2:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6A0, 4, true);
                        // R0 is recomputed because 'X' reaches this block through the uppercase
                        // dispatch, which overwrote R0.
                        ctx.R0 = ctx.R13 + 56;
                        ctx.R0 = Read8(ctx.R0 + 8);
                        ctx.Z = ctx.R0 == 3;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6AC, true);
                            pc = 0x0200F6AC;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F6A0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F6D8, true);
                        pc = 0x0200F6D8;
                        continue;
                    }
                    case 0x0200F6AC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6A0, 2, true);
                        // Codes 4 and 6 pop a 64-bit pair at 0x0200F6B0. Every other code pops one
                        // word at 0x0200F6D8.
                        ctx.Z = ctx.R0 == 4;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6C6, true);
                            pc = 0x0200F6C6;
                            continue;
                        }
                        pc = 0x0200F6B0;
                        continue;
                    }
                    case 0x0200F6B0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6A0, 8, true) + CPUTiming.FetchCycles(0x0200F6C0, 3, true);
                        EnterBlock(ctx, 0x0200F6B0);
                        PopDoubleWordArgument(ctx, 40);
                        Cycles += CPUTiming.JumpCycles(0x0200F6E4, true);
                        pc = 0x0200F6E4;
                        continue;
                    }
                    case 0x0200F6C6:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 2, true);
                        ctx.Z = ctx.R0 == 6;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6CC, true);
                            pc = 0x0200F6CC;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F6B0, true);
                        pc = 0x0200F6B0;
                        continue;
                    }
                    case 0x0200F6CC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 2, true);
                        ctx.Z = ctx.R0 == 7;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6D2, true);
                            pc = 0x0200F6D2;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F6D8, true);
                        pc = 0x0200F6D8;
                        continue;
                    }
                    case 0x0200F6D2:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 2, true);
                        ctx.Z = ctx.R0 == 8;
                        // Both outcomes of the code-8 test reach the word pop. Only the cycle
                        // charge differs.
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6D8, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F6C0, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x0200F6D8, true);
                        }
                        pc = 0x0200F6D8;
                        continue;
                    }
                    case 0x0200F6D8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6C0, 4, true) + CPUTiming.FetchCycles(0x0200F6E0, 2, true);
                        // As on the signed path, R0 keeps the size code across the pop.
                        PopWordArgument(ctx);
                        pc = 0x0200F6E4;
                        continue;
                    }
                    case 0x0200F6E4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6E0, 2, true);
                        ctx.Z = ctx.R0 == 2;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6F0, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F6E0, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 48);
                            ctx.R1 = ctx.R1 << 16;
                            // Unsigned conversions zero-extend instead: 0xFFFF8000 becomes 0x8000.
                            ctx.R1 = ctx.R1 >> 16;
                            Write32(ctx.R13 + 48, ctx.R1);
                        }
                        pc = 0x0200F6F0;
                        continue;
                    }
                    case 0x0200F6F0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6E0, 2, true);
                        ctx.Z = ctx.R0 == 1;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F6FC, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F6E0, 4, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 48);
                            ctx.R1 = ctx.R1 << 24;
                            // Size code 1 keeps the low byte: 0x1FF becomes 0xFF.
                            ctx.R1 = ctx.R1 >> 24;
                            Write32(ctx.R13 + 48, ctx.R1);
                        }
                        pc = 0x0200F6FC;
                        continue;
                    }
                    case 0x0200F6FC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F6E0, 2, true);
                        ctx.Z = ctx.R0 == 4;
                        // Codes 4 and 6 convert the pair at sp+40 with FUN_0200EA50. Other codes
                        // convert the word at sp+48 with FUN_0200E8A4.
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F704, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F700, 2, true);
                            ctx.Z = ctx.R0 == 6;
                            if (!ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x0200F726, true);
                                pc = 0x0200F726;
                                continue;
                            }
                        }
                        pc = 0x0200F704;
                        continue;
                    }
                    case 0x0200F704:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F700, 14, true);
                        // The same by-value spec copy as the signed 64-bit path. Only the return
                        // site differs.
                        ctx.R4 = ctx.R13;
                        ctx.R4 = ctx.R4 - 4;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        ctx.R3 = Loads.Word(ctx.R4);
                        ctx.R0 = Loads.Word(ctx.R13 + 40);
                        ctx.R1 = Loads.Word(ctx.R13 + 44);
                        ctx.R2 = ctx.R13 + 588;
                        if (!Call(ctx, Funcs.FUN_0200EA50, 0x0200EA50, 0x0200F720)) return;
                        pc = 0x0200F720;
                        continue;
                    }
                    case 0x0200F720:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F720, 2, true);
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        // A zero result reaches the fallback through 0x0200F7C4.
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7C4, true);
                            pc = 0x0200F7C4;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F720, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F744, true);
                        pc = 0x0200F744;
                        continue;
                    }
                    case 0x0200F726:
                    {
                        Cycles += 3L + CPUTiming.FetchCycles(0x0200F720, 13, true);
                        // The same two-register spec passing as the signed word path.
                        ctx.R4 = ctx.R13;
                        ctx.R4 = ctx.R4 - 8;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        ctx.R0 = Loads.Word(ctx.R13 + 48);
                        ctx.R1 = ctx.R13 + 588;
                        uint source = ctx.R4;
                        ctx.R2 = Read32(source);
                        ctx.R3 = Read32(source + 4);
                        Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                        ctx.R4 = source + 8;
                        if (!Call(ctx, Funcs.FUN_0200E8A4, 0x0200E8A4, 0x0200F740)) return;
                        pc = 0x0200F740;
                        continue;
                    }
                    case 0x0200F740:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F740, 2, true);
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        // A zero result goes to the fallback, and a nonzero result to the length
                        // step through 0x0200F744.
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7C4, true);
                            pc = 0x0200F7C4;
                            continue;
                        }
                        pc = 0x0200F744;
                        continue;
                    }
                    case 0x0200F744:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F740, 1, true);
                        // Unsigned results share the length computation at 0x0200F69A with the
                        // signed path.
                        Cycles += CPUTiming.JumpCycles(0x0200F69A, true);
                        pc = 0x0200F69A;
                        continue;
                    }
                    case 0x0200F746:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F740, 4, true);
                        ctx.R0 = ctx.R13 + 56;
                        ctx.R0 = Read8(ctx.R0 + 8);
                        // Whether or not the size code is 9, control reaches 0x0200F750. Only the
                        // cycle charge differs.
                        ctx.Z = ctx.R0 == 9;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F750, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F740, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x0200F750, true);
                        }
                        pc = 0x0200F750;
                        continue;
                    }
                    case 0x0200F750:
                    {
                        // Floating conversions always pop eight bytes from the cursor, whatever
                        // the size byte holds.
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F740, 8, true) + CPUTiming.FetchCycles(0x0200F760, 16, true);
                        // The double lands at sp+32 (low) and sp+36 (high). This pop clobbers R0
                        // and R1, which are reloaded just below.
                        PopDoubleIntoFrame(ctx, 32);
                        ctx.R4 = ctx.R13;
                        ctx.R4 = ctx.R4 - 4;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        ctx.R3 = Loads.Word(ctx.R4);
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        ctx.R1 = Loads.Word(ctx.R13 + 36);
                        ctx.R2 = ctx.R13 + 588;
                        // The same convention as the integer converters: the value in R0:R1, the
                        // buffer end in R2, the first spec word in R3 and the rest on the stack.
                        if (!Call(ctx, Funcs.FUN_0200F030, 0x0200F030, 0x0200F780)) return;
                        pc = 0x0200F780;
                        continue;
                    }
                    case 0x0200F780:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F780, 2, true);
                        // A zero result goes to the fallback through 0x0200F7C4. Anything else is
                        // the text start and goes to the length step.
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7C4, true);
                            pc = 0x0200F7C4;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F780, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F69A, true);
                        pc = 0x0200F69A;
                        continue;
                    }
                    case 0x0200F786:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F780, 4, true);
                        ctx.R0 = ctx.R13 + 56;
                        ctx.R0 = Read8(ctx.R0 + 8);
                        // As at 0x0200F746, both outcomes of the code-9 test reach the same pop.
                        ctx.Z = ctx.R0 == 9;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F790, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F780, 1, true);
                            Cycles += CPUTiming.JumpCycles(0x0200F790, true);
                        }
                        pc = 0x0200F790;
                        continue;
                    }
                    case 0x0200F790:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F780, 8, true) + CPUTiming.FetchCycles(0x0200F7A0, 16, true);
                        // Reached for 'a' and for any uppercase table entry that names 0x0200F786.
                        // The double goes to sp+16 and sp+20 instead of sp+32.
                        PopDoubleIntoFrame(ctx, 16);
                        ctx.R4 = ctx.R13;
                        ctx.R4 = ctx.R4 - 4;
                        ctx.R3 = ctx.R13 + 60;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        CopyFourWords(ctx);
                        ctx.R3 = Loads.Word(ctx.R4);
                        ctx.R0 = Loads.Word(ctx.R13 + 16);
                        ctx.R1 = Loads.Word(ctx.R13 + 20);
                        ctx.R2 = ctx.R13 + 588;
                        if (!Call(ctx, Funcs.FUN_0200EC5C, 0x0200EC5C, 0x0200F7C0)) return;
                        pc = 0x0200F7C0;
                        continue;
                    }
                    case 0x0200F7C0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 2, true);
                        ctx.R5 = Adds(ctx, ctx.R0, 0);
                        // A nonzero result goes to the length step through 0x0200F7C6. Zero falls
                        // into the fallback.
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7C6, true);
                            pc = 0x0200F7C6;
                            continue;
                        }
                        pc = 0x0200F7C4;
                        continue;
                    }
                    case 0x0200F7C4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F7C6:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F69A, true);
                        pc = 0x0200F69A;
                        continue;
                    }
                    case 0x0200F7C8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 3, true);
                        // Size code 5 on this conversion converts the string into the local buffer
                        // before printing.
                        ctx.R0 = Read8(ctx.R0 + 8);
                        ctx.Z = ctx.R0 == 5;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F816, true);
                            pc = 0x0200F816;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 8, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 620);
                        ctx.R0 = ctx.R0 + 4;
                        Write32(ctx.R13 + 620, ctx.R0);
                        ctx.R0 = ctx.R0 - 4;
                        // The word at the old cursor position is the string pointer, read into R1.
                        // The cursor itself has already moved 4 bytes on.
                        ctx.R1 = Loads.Word(ctx.R0);
                        // A nonzero fifth argument makes a null string pointer an error:
                        // FUN_0200FC5C is called and -1 returned. When the fifth argument is zero,
                        // a fixed string address replaces the null instead.
                        ctx.R0 = Loads.Word(ctx.R13 + 624);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7FC, true);
                            pc = 0x0200F7FC;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F7C0, 1, true) + CPUTiming.FetchCycles(0x0200F7E0, 1, true);
                        // The error call is made only when the fifth argument is nonzero and the
                        // pointer is null. A non-null pointer goes straight to 0x0200F7FC.
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F7FC, true);
                            pc = 0x0200F7FC;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F7E0, 6, true);
                        ctx.R0 = 0;
                        // R4 = 0 - 1 = 0xFFFFFFFF is passed to FUN_0200FC5C in R2 and then
                        // returned as -1.
                        ctx.R4 = ctx.R0 - 1;
                        ctx.R1 = 0;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        // FUN_0200FC5C receives R0 = 0, R1 = 0 and R2 = -1. Its result is ignored.
                        if (!Call(ctx, Funcs.FUN_0200FC5C, 0x0200FC5C, 0x0200F7EE)) return;
                        pc = 0x0200F7EE;
                        continue;
                    }
                    case 0x0200F7EE:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F7E0, 7, true);
                        ctx.R13 += 508;
                        ctx.R13 += 80;
                        // R4 is callee-saved, so the -1 placed in it before the call is what this
                        // path returns.
                        ctx.R0 = Adds(ctx, ctx.R4, 0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F7FA);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F7FC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F7E0, 2, true);
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F802, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F800, 1, true);
                            Cycles += CPUTiming.ReadWordCycles(0x0200FA8C);
                            // The constant is set directly. The ReadWordCycles charge stands for
                            // the load from 0x0200FA8C.
                            ctx.R1 = 0x020FA458;
                        }
                        pc = 0x0200F802;
                        continue;
                    }
                    case 0x0200F802:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F800, 6, true);
                        ctx.R5 = ctx.R13 + 76;
                        ctx.R2 = 2;
                        ctx.V = false;
                        // FUN_0200E418 receives the buffer at sp+76 in R0, the source string in R1
                        // and the size in R2.
                        ctx.R0 = ctx.R5;
                        // 2 << 8 is 512, the size of the buffer at sp+76. That buffer ends at
                        // sp+588, the same end address the number converters receive.
                        uint size = ctx.R2 << 8;
                        ctx.N = (int)size < 0;
                        ctx.Z = size == 0;
                        // The carry is the last bit shifted out, bit 24 of R2, which is clear for
                        // the value 2.
                        ctx.C = (ctx.R2 & 0x01000000) != 0;
                        ctx.R2 = size;
                        // The conversion is written into the buffer at sp+76, and R5 keeps
                        // pointing there for printing.
                        if (!Call(ctx, Funcs.FUN_0200E418, 0x0200E418, 0x0200F80E)) return;
                        pc = 0x0200F80E;
                        continue;
                    }
                    case 0x0200F80E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F800, 2, true);
                        Subs(ctx, ctx.R0, 0);
                        // Subs with 0 clears V, so N == V means the result is zero or positive. A
                        // negative result abandons the conversion for the fallback.
                        if (ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F814, true);
                            pc = 0x0200F814;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F800, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F916, true);
                        pc = 0x0200F916;
                        continue;
                    }
                    case 0x0200F814:
                    {
                        // 0x0200F820 repeats the null check with R5 set to the buffer at sp+76, a
                        // nonzero address.
                        Cycles += CPUTiming.FetchCycles(0x0200F800, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200F820, true);
                        pc = 0x0200F820;
                        continue;
                    }
                    case 0x0200F816:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F800, 5, true);
                        // The pop reads the pointer and advances the cursor the same way as the
                        // size-5 path.
                        ctx.R0 = Loads.Word(ctx.R13 + 620);
                        ctx.R0 = ctx.R0 + 4;
                        Write32(ctx.R13 + 620, ctx.R0);
                        ctx.R0 = ctx.R0 - 4;
                        // Other size codes print from the argument pointer directly.
                        ctx.R5 = Loads.Word(ctx.R0);
                        pc = 0x0200F820;
                        continue;
                    }
                    case 0x0200F820:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F820, 3, true);
                        // With the fifth argument nonzero a null R5 is refused with -1. With it
                        // zero the check is skipped, and 0x0200F844 substitutes a fixed string.
                        ctx.R0 = Loads.Word(ctx.R13 + 624);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F844, true);
                            pc = 0x0200F844;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F820, 2, true);
                        ctx.Z = ctx.R5 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F844, true);
                            pc = 0x0200F844;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F820, 6, true);
                        ctx.R0 = 0;
                        ctx.R4 = ctx.R0 - 1;
                        ctx.R1 = 0;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        // The same error call as at 0x0200F7E0, and -1 is returned from R4.
                        if (!Call(ctx, Funcs.FUN_0200FC5C, 0x0200FC5C, 0x0200F836)) return;
                        pc = 0x0200F836;
                        continue;
                    }
                    case 0x0200F836:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F820, 5, true) + CPUTiming.FetchCycles(0x0200F840, 2, true);
                        ctx.R13 += 508;
                        ctx.R13 += 80;
                        ctx.R0 = Adds(ctx, ctx.R4, 0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F842);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F844:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F840, 2, true);
                        ctx.Z = ctx.R5 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F84A, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F840, 1, true);
                            // The constant is set directly. The ReadWordCycles charge stands for
                            // the load from 0x0200FA90.
                            Cycles += CPUTiming.ReadWordCycles(0x0200FA90);
                            // A null pointer here is replaced by a fixed string address when the
                            // fifth argument is zero.
                            ctx.R5 = 0x020FA45C;
                        }
                        pc = 0x0200F84A;
                        continue;
                    }
                    case 0x0200F84A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F840, 4, true);
                        // R1 stays at sp+56, so sp+62, the precision-given byte, can be read below
                        // without recomputing it.
                        ctx.R1 = ctx.R13 + 56;
                        ctx.R0 = Read8(ctx.R1 + 7);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F86A, true);
                            pc = 0x0200F86A;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F840, 6, true);
                        // With the flag byte at sp+63 set, the first byte of the string is its
                        // length and is skipped: bytes 3,'a','b','c' print "abc".
                        ctx.R0 = Read8(ctx.R5);
                        ctx.R5 = ctx.R5 + 1;
                        // The prefix byte becomes the piece length at sp+24. With no precision it
                        // is used unchanged.
                        Write32(ctx.R13 + 24, ctx.R0);
                        ctx.R0 = Read8(ctx.R1 + 6);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F94C, true);
                            pc = 0x0200F94C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F840, 1, true) + CPUTiming.FetchCycles(0x0200F860, 3, true);
                        // R1 is the precision at sp+72, and R0 the length taken from the prefix.
                        ctx.R1 = Loads.Word(ctx.R13 + 72);
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        CompareNZV(ctx, ctx.R0, ctx.R1);
                        // A given precision caps a prefixed length, signed compare. Prefix 10 with
                        // precision 4 prints 4 characters; a length equal to or below the
                        // precision stays.
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F94C, true);
                            pc = 0x0200F94C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F860, 2, true);
                        // The precision replaces the longer prefixed length.
                        Write32(ctx.R13 + 24, ctx.R1);
                        Cycles += CPUTiming.JumpCycles(0x0200F94C, true);
                        pc = 0x0200F94C;
                        continue;
                    }
                    case 0x0200F86A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F860, 3, true);
                        ctx.R0 = Read8(ctx.R1 + 6);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F884, true);
                            pc = 0x0200F884;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F860, 7, true);
                        // With a precision and no prefix, the precision becomes the length.
                        // FUN_0200E48C gets the string, 0 and the precision. A zero result keeps
                        // the precision; a nonzero result is taken as a pointer whose distance
                        // from R5 becomes the length.
                        ctx.R0 = Loads.Word(ctx.R13 + 72);
                        ctx.R1 = 0;
                        // Storing the precision at sp+24 first lets a zero result jump straight to
                        // 0x0200F94C with the precision as the length.
                        Write32(ctx.R13 + 24, ctx.R0);
                        ctx.R2 = Loads.Word(ctx.R13 + 24);
                        ctx.R0 = Adds(ctx, ctx.R5, 0);
                        if (!Call(ctx, Funcs.FUN_0200E48C, 0x0200E48C, 0x0200F87E)) return;
                        pc = 0x0200F87E;
                        continue;
                    }
                    case 0x0200F87E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F860, 1, true) + CPUTiming.FetchCycles(0x0200F880, 1, true);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F94C, true);
                            pc = 0x0200F94C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F880, 1, true);
                        // A nonzero result goes to 0x0200F69E, which subtracts R5 from it to get
                        // the length.
                        Cycles += CPUTiming.JumpCycles(0x0200F69E, true);
                        pc = 0x0200F69E;
                        continue;
                    }
                    case 0x0200F884:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F880, 3, true);
                        ctx.R0 = Adds(ctx, ctx.R5, 0);
                        // No precision and no prefix: FUN_0200FD20 gives the length, which the
                        // shared path at 0x0200F6A0 stores as the piece length.
                        if (!Call(ctx, Funcs.FUN_0200FD20, 0x0200FD20, 0x0200F88A)) return;
                        pc = 0x0200F88A;
                        continue;
                    }
                    case 0x0200F88A:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F880, 1, true);
                        // 0x0200F6A0 leads to 0x0200F90C, which stores R0 at sp+24 as the length.
                        Cycles += CPUTiming.JumpCycles(0x0200F6A0, true);
                        pc = 0x0200F6A0;
                        continue;
                    }
                    case 0x0200F88C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F880, 8, true);
                        // R1 takes the pointer argument and R2 the fifth argument. The cursor
                        // advances 4 bytes whichever way the check goes.
                        ctx.R1 = Loads.Word(ctx.R13 + 620);
                        ctx.R2 = Loads.Word(ctx.R13 + 624);
                        ctx.R1 = ctx.R1 + 4;
                        Write32(ctx.R13 + 620, ctx.R1);
                        ctx.R1 = ctx.R1 - 4;
                        ctx.R1 = Loads.Word(ctx.R1);
                        // With a nonzero fifth argument this conversion is refused whatever the
                        // pointer: FUN_0200FC5C is called and -1 returned.
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F8B6, true);
                            pc = 0x0200F8B6;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F880, 2, true) + CPUTiming.FetchCycles(0x0200F8A0, 4, true);
                        ctx.R0 = 0;
                        ctx.R4 = ctx.R0 - 1;
                        ctx.R1 = 0;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        // The same error call as the string path, and -1 is returned from R4.
                        if (!Call(ctx, Funcs.FUN_0200FC5C, 0x0200FC5C, 0x0200F8A8)) return;
                        pc = 0x0200F8A8;
                        continue;
                    }
                    case 0x0200F8A8:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F8A0, 7, true);
                        ctx.R13 += 508;
                        ctx.R13 += 80;
                        ctx.R0 = Adds(ctx, ctx.R4, 0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F8B4);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F8B6:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8A0, 3, true);
                        // R0 still holds sp+56 here, so this reads the size code at sp+64.
                        ctx.R0 = Read8(ctx.R0 + 8);
                        ctx.Z = ctx.R0 == 8;
                        // C set and Z clear means the code is above 8. Such codes skip the store
                        // and go straight to the next format character.
                        ctx.C = ctx.R0 >= 8;
                        // Size codes above 8 store nothing. Codes 0 to 8 index a table of store
                        // widths.
                        if (!ctx.C || ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F8BE, true);
                            pc = 0x0200F8BE;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F8A0, 1, true);
                        Cycles += CPUTiming.JumpCycles(0x0200FA74, true);
                        pc = 0x0200FA74;
                        continue;
                    }
                    case 0x0200F8BE:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8A0, 1, true) + CPUTiming.FetchCycles(0x0200F8C0, 5, true);
                        ctx.R0 = ctx.R0 + ctx.R0;
                        // The halfword is read from 0x0200F8CA plus twice the size code, so code 0
                        // reads 0x0200F8CA itself.
                        ctx.R0 = ctx.R0 + 0x0200F8C4;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        // Table entries are sign-extended halfword offsets added to 0x0200F8CC.
                        uint entry = 0x0200F8CC + ctx.R0;
                        Cycles += CPUTiming.JumpCycles(entry, true);
                        uint caseTarget = entry & ~1u;
                        // 0x0200FA74 is an allowed target, so a table entry can store nothing and
                        // move on to the next format character.
                        if (caseTarget is 0x0200F8DC or 0x0200F8E2 or 0x0200F8E8 or 0x0200F8EA
                            or 0x0200F8F4 or 0x0200F8F6 or 0x0200F8F8 or 0x0200FA74)
                        {
                            pc = caseTarget;
                            continue;
                        }
                        throw Recomp.SwitchError(nameof(FUN_0200F4D4), 0x0200F8C8, entry);
                    }
                    case 0x0200F8DC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8C0, 2, true) + CPUTiming.FetchCycles(0x0200F8E0, 1, true);
                        EnterBlock(ctx, 0x0200F8DC);
                        // R1 still holds the pointer argument popped at 0x0200F88C.
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        // Stores the count so far as 32 bits through the argument pointer. No text
                        // is written for this conversion.
                        Write32(ctx.R1, ctx.R0);
                        Cycles += CPUTiming.JumpCycles(0x0200FA74, true);
                        pc = 0x0200FA74;
                        continue;
                    }
                    case 0x0200F8E2:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8E0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        // Only the low 16 bits of the count are stored: 70000 stores 4464.
                        Write16(ctx.R1, (ushort)ctx.R0);
                        Cycles += CPUTiming.JumpCycles(0x0200FA74, true);
                        pc = 0x0200FA74;
                        continue;
                    }
                    case 0x0200F8E8:
                    case 0x0200F8F4:
                    case 0x0200F8F6:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8E0, 1, true);
                        // These three table targets all perform the 32-bit store.
                        Cycles += CPUTiming.JumpCycles(0x0200F8DC, true);
                        pc = 0x0200F8DC;
                        continue;
                    }
                    case 0x0200F8EA:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8E0, 5, true);
                        EnterBlock(ctx, 0x0200F8EA);
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        // The 64-bit store sign-extends the count: a count of 5 stores a high word
                        // of 0, and a count with bit 31 set stores 0xFFFFFFFF.
                        ctx.R2 = (uint)((int)ctx.R0 >> 31);
                        // The low word goes first and the sign word at +4.
                        Write32(ctx.R1, ctx.R0);
                        Write32(ctx.R1 + 4, ctx.R2);
                        Cycles += CPUTiming.JumpCycles(0x0200FA74, true);
                        pc = 0x0200FA74;
                        continue;
                    }
                    case 0x0200F8F8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8E0, 1, true);
                        // This table target performs the 64-bit store.
                        Cycles += CPUTiming.JumpCycles(0x0200F8EA, true);
                        pc = 0x0200F8EA;
                        continue;
                    }
                    case 0x0200F8FA:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F8E0, 3, true) + CPUTiming.FetchCycles(0x0200F900, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 620);
                        // R5 points at the buffer at sp+76, where the character will sit.
                        ctx.R5 = ctx.R13 + 76;
                        ctx.R0 = ctx.R0 + 4;
                        Write32(ctx.R13 + 620, ctx.R0);
                        ctx.R0 = ctx.R0 - 4;
                        // The whole word is popped, but only its low byte is stored below.
                        // 0x00000141 prints the byte 0x41.
                        ctx.R1 = Loads.Word(ctx.R0);
                        pc = 0x0200F906;
                        continue;
                    }
                    case 0x0200F906:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F900, 3, true);
                        EnterBlock(ctx, 0x0200F906);
                        ctx.R0 = ctx.R13 + 56;
                        // A single character is placed in the buffer at sp+76 (sp+56+20) and
                        // printed with length 1. '%%' takes the same path with 37.
                        Write8(ctx.R0 + 20, (byte)ctx.R1);
                        ctx.R0 = 1;
                        pc = 0x0200F90C;
                        continue;
                    }
                    case 0x0200F90C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F900, 2, true);
                        // sp+24 holds the piece length that the output stage at 0x0200F94C reads.
                        Write32(ctx.R13 + 24, ctx.R0);
                        Cycles += CPUTiming.JumpCycles(0x0200F94C, true);
                        pc = 0x0200F94C;
                        continue;
                    }
                    case 0x0200F910:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F900, 3, true);
                        ctx.R5 = ctx.R13 + 76;
                        // No argument is popped for '%', so the cursor is unchanged.
                        ctx.R1 = 37;
                        Cycles += CPUTiming.JumpCycles(0x0200F906, true);
                        pc = 0x0200F906;
                        continue;
                    }
                    // Fallback for an unknown conversion or a failed conversion. Everything from
                    // this spec's '%' to the end of the format is written out as is, and
                    // formatting stops.
                    case 0x0200F916:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F900, 3, true);
                        // R0 is the spec's '%' position, so the rest of the format is measured
                        // from there.
                        ctx.R0 = Loads.Word(ctx.R13 + 28);
                        if (!Call(ctx, Funcs.FUN_0200FD20, 0x0200FD20, 0x0200F91C)) return;
                        pc = 0x0200F91C;
                        continue;
                    }
                    case 0x0200F91C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F900, 2, true);
                        // A zero-length remainder writes nothing, and only the count is returned.
                        uint length = ctx.R0;
                        ctx.Z = length == 0;
                        // R4 keeps the length across the callback, because the callback leaves R4
                        // intact. It is added to the count at 0x0200F93C.
                        ctx.R4 = length;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F93C, true);
                            pc = 0x0200F93C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F920, 4, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 28);
                        ctx.R0 = ctx.R7;
                        ctx.R2 = Adds(ctx, ctx.R4, 0);
                        // The remainder goes out as one piece: (R7, '%' position, length).
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F929)) return;
                        pc = 0x0200F928;
                        continue;
                    }
                    case 0x0200F928:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F920, 2, true);
                        // A nonzero result adds the length and returns. Zero returns -1 without
                        // adding.
                        TestZero(ctx, ctx.R0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F93C, true);
                            pc = 0x0200F93C;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F920, 8, true);
                        ctx.R13 += 508;
                        ctx.R0 = 0;
                        ctx.R13 += 80;
                        ctx.R0 = Mvns(ctx, ctx.R0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F93A);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F93C:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F920, 2, true) + CPUTiming.FetchCycles(0x0200F940, 6, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        ctx.R13 += 508;
                        ctx.R13 += 80;
                        // The remainder's length is added to the returned value only. sp+52 is not
                        // updated because formatting ends here.
                        ctx.R0 = Adds(ctx, ctx.R0, ctx.R4);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F94A);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F94C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F940, 5, true);
                        ctx.R0 = ctx.R13 + 56;
                        // sp+60 is the justification byte. Zero skips left padding and goes
                        // straight to writing the text at 0x0200FA14.
                        ctx.R0 = Read8(ctx.R0 + 4);
                        // R4 takes the text length before any sign or prefix is emitted, and the
                        // width checks below use it. Those characters therefore count toward the
                        // width: "-5" at width 5 with '0' padding emits '-', three '0's, then "5".
                        ctx.R4 = Loads.Word(ctx.R13 + 24);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA14, true);
                            pc = 0x0200FA14;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F940, 3, true);
                        // Justification byte at sp+60: 0 pads on the right after the text. 2 pads
                        // on the left with '0'. Any other value pads on the left with spaces.
                        ctx.R1 = 48;
                        ctx.Z = ctx.R0 == 2;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F95E, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F940, 1, true);
                            ctx.R1 = 32;
                        }
                        pc = 0x0200F95E;
                        continue;
                    }
                    case 0x0200F95E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F940, 1, true) + CPUTiming.FetchCycles(0x0200F960, 4, true);
                        ctx.R0 = ctx.R13 + 56;
                        // The pad character chosen above is stored at sp+57, which the
                        // left-padding loop sends from.
                        Write8(ctx.R0 + 1, (byte)ctx.R1);
                        // R5 points at the first character of the text to print.
                        ctx.R0 = Read8(ctx.R5);
                        // A leading '+', '-' or ' ' must precede '0' padding. When the pad is '0'
                        // it is emitted first and dropped from the text.
                        ctx.Z = ctx.R0 == 43;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F970, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F960, 2, true);
                            ctx.Z = ctx.R0 == 45;
                            if (ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x0200F970, true);
                            }
                            else
                            {
                                Cycles += CPUTiming.FetchCycles(0x0200F960, 2, true);
                                ctx.Z = ctx.R0 == 32;
                                // Text that starts with none of the three characters goes to the
                                // lead-character check at 0x0200F99C.
                                if (!ctx.Z)
                                {
                                    Cycles += CPUTiming.JumpCycles(0x0200F99C, true);
                                    pc = 0x0200F99C;
                                    continue;
                                }
                            }
                        }
                        pc = 0x0200F970;
                        continue;
                    }
                    case 0x0200F970:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F960, 4, true);
                        ctx.R0 = ctx.R13 + 56;
                        // With ' ' padding the sign stays in the text, so spaces come before it.
                        // "-5" at width 4 gives "  -5".
                        ctx.R0 = Read8(ctx.R0 + 1);
                        ctx.Z = ctx.R0 == 48;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F99C, true);
                            pc = 0x0200F99C;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F960, 4, true);
                        ctx.R0 = ctx.R7;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R1 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R2 = 1;
                        // The sign goes out alone with length 1.
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F981)) return;
                        pc = 0x0200F980;
                        continue;
                    }
                    case 0x0200F980:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F980, 2, true);
                        // A nonzero result moves past the sign. Zero returns -1.
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F994, true);
                            pc = 0x0200F994;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F980, 8, true);
                        ctx.R13 += 508;
                        ctx.R0 = 1;
                        ctx.R13 += 80;
                        // 1 - 2 yields -1, the failure result.
                        ctx.R0 = Subs(ctx, ctx.R0, 2);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F992);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F994:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F980, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        ctx.R5 = ctx.R5 + 1;
                        ctx.R0 = ctx.R0 - 1;
                        // The sign is out: R5 moves past it and the remaining length drops by one.
                        Write32(ctx.R13 + 24, ctx.R0);
                        pc = 0x0200F99C;
                        continue;
                    }
                    case 0x0200F99C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F980, 2, true) + CPUTiming.FetchCycles(0x0200F9A0, 2, true);
                        ctx.R0 = ctx.R13 + 56;
                        // sp+60 is read again because this block is also reached straight from
                        // 0x0200F95E, with no sign removed.
                        ctx.R1 = Read8(ctx.R0 + 4);
                        ctx.Z = ctx.R1 == 2;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F9E8, true);
                            pc = 0x0200F9E8;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200F9A0, 3, true);
                        // The two-character lead is emitted separately only for 'a' and 'A' under
                        // '0' padding.
                        ctx.R0 = Read8(ctx.R0 + 9);
                        ctx.Z = ctx.R0 == 97;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F9AE, true);
                        }
                        else
                        {
                            Cycles += CPUTiming.FetchCycles(0x0200F9A0, 2, true);
                            ctx.Z = ctx.R0 == 65;
                            if (!ctx.Z)
                            {
                                Cycles += CPUTiming.JumpCycles(0x0200F9E8, true);
                                pc = 0x0200F9E8;
                                continue;
                            }
                        }
                        pc = 0x0200F9AE;
                        continue;
                    }
                    case 0x0200F9AE:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9A0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        // Length 3 gives 1 and continues. Length 1 gives 0xFFFFFFFF, with N set
                        // and V clear, and ends with -1.
                        uint remaining = ctx.R0 - 2;
                        ctx.N = (int)remaining < 0;
                        ctx.C = ctx.R0 >= 2;
                        ctx.V = (int)((ctx.R0 ^ 2u) & (ctx.R0 ^ remaining)) < 0;
                        // For 'a' or 'A' with '0' padding, two leading characters go out before
                        // the padding, so the text must be at least two long. Shorter text returns
                        // -1.
                        if (ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F9C4, true);
                            pc = 0x0200F9C4;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F9A0, 6, true) + CPUTiming.FetchCycles(0x0200F9C0, 2, true);
                        ctx.R13 += 508;
                        ctx.R0 = 0;
                        ctx.R13 += 80;
                        ctx.R0 = Mvns(ctx, ctx.R0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F9C2);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F9C4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9C0, 4, true);
                        ctx.R0 = ctx.R7;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R1 = ctx.R5;
                        ctx.N = false;
                        ctx.Z = false;
                        // The two lead characters go out together from R5 with length 2.
                        ctx.R2 = 2;
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F9CD)) return;
                        pc = 0x0200F9CC;
                        continue;
                    }
                    case 0x0200F9CC:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9C0, 2, true);
                        // A nonzero result moves past the two characters. Zero returns -1.
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F9E0, true);
                            pc = 0x0200F9E0;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F9C0, 8, true);
                        ctx.R13 += 508;
                        ctx.R0 = 2;
                        ctx.R13 += 80;
                        // 2 - 3 yields -1, the failure result.
                        ctx.R0 = Subs(ctx, ctx.R0, 3);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200F9DE);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200F9E0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9E0, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        ctx.R5 = ctx.R5 + 2;
                        ctx.R0 = ctx.R0 - 2;
                        // The two lead characters are out: R5 moves past them and the length drops
                        // by 2.
                        Write32(ctx.R13 + 24, ctx.R0);
                        pc = 0x0200F9E8;
                        continue;
                    }
                    case 0x0200F9E8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9E0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 68);
                        // Signed compare, so a negative width never pads.
                        CompareNV(ctx, ctx.R4, ctx.R0);
                        // R4 at or above the width sends control straight to the text. A length of
                        // 2 at width 5 loops three times, until R4 reaches 5.
                        if (ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA14, true);
                            pc = 0x0200FA14;
                            continue;
                        }
                        pc = 0x0200F9EE;
                        continue;
                    }
                    case 0x0200F9EE:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9E0, 5, true);
                        EnterBlock(ctx, 0x0200F9EE);
                        // The pad character at sp+57 was written at 0x0200F95E for this spec.
                        ctx.R1 = ctx.R13 + 56;
                        ctx.R0 = ctx.R7;
                        uint padPointer = ctx.R1 + 1;
                        ctx.C = padPointer < ctx.R1;
                        ctx.V = (int)((ctx.R1 ^ padPointer) & (1u ^ padPointer)) < 0;
                        ctx.R1 = padPointer;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R2 = 1;
                        // Each pad character is sent singly from sp+57.
                        if (!CallIndirect(ctx, ctx.R6, 0x0200F9F9)) return;
                        pc = 0x0200F9F8;
                        continue;
                    }
                    case 0x0200F9F8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200F9E0, 2, true);
                        // A nonzero result counts the pad and tests again. Zero returns -1.
                        TestZero(ctx, ctx.R0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA0C, true);
                            pc = 0x0200FA0C;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200F9E0, 2, true) + CPUTiming.FetchCycles(0x0200FA00, 6, true);
                        ctx.R13 += 508;
                        ctx.R0 = 0;
                        ctx.R13 += 80;
                        ctx.R0 = Mvns(ctx, ctx.R0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200FA0A);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200FA0C:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA00, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 68);
                        // R4 counts the columns filled so far. The loop repeats while it is below
                        // the width, signed.
                        ctx.R4 = ctx.R4 + 1;
                        CompareNV(ctx, ctx.R4, ctx.R0);
                        if (ctx.N != ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200F9EE, true);
                            pc = 0x0200F9EE;
                            continue;
                        }
                        pc = 0x0200FA14;
                        continue;
                    }
                    case 0x0200FA14:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA00, 3, true);
                        // A zero-length piece skips the callback, so an empty string prints
                        // nothing but still pads.
                        ctx.R0 = Loads.Word(ctx.R13 + 24);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA36, true);
                            pc = 0x0200FA36;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200FA00, 3, true) + CPUTiming.FetchCycles(0x0200FA20, 1, true);
                        // The length may have shrunk by the sign or lead characters already sent,
                        // while R4 still counts them.
                        ctx.R2 = Loads.Word(ctx.R13 + 24);
                        ctx.R0 = ctx.R7;
                        ctx.R1 = Adds(ctx, ctx.R5, 0);
                        // The text goes out as one piece from R5.
                        if (!CallIndirect(ctx, ctx.R6, 0x0200FA23)) return;
                        pc = 0x0200FA22;
                        continue;
                    }
                    case 0x0200FA22:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA20, 2, true);
                        // A nonzero result moves on to right padding. Zero returns -1.
                        TestZero(ctx, ctx.R0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA36, true);
                            pc = 0x0200FA36;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200FA20, 8, true);
                        ctx.R13 += 508;
                        ctx.R0 = 0;
                        ctx.R13 += 80;
                        ctx.R0 = Mvns(ctx, ctx.R0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200FA34);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200FA36:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA20, 4, true);
                        ctx.R0 = ctx.R13 + 56;
                        ctx.R0 = Read8(ctx.R0 + 4);
                        // Right-side padding only when the justification byte is 0.
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA6E, true);
                            pc = 0x0200FA6E;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200FA20, 1, true) + CPUTiming.FetchCycles(0x0200FA40, 2, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 68);
                        // On this path R4 is still the full text length, because left padding was
                        // skipped. Text at least as wide as the field gets no trailing spaces.
                        CompareNV(ctx, ctx.R4, ctx.R0);
                        if (ctx.N == ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA6E, true);
                            pc = 0x0200FA6E;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200FA40, 1, true);
                        // R5's text is already written, so R5 is reused to hold the space
                        // character.
                        ctx.R5 = 32;
                        pc = 0x0200FA46;
                        continue;
                    }
                    case 0x0200FA46:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA40, 6, true);
                        EnterBlock(ctx, 0x0200FA46);
                        ctx.R0 = ctx.R13 + 56;
                        // Each trailing space goes through the one-byte slot at sp+56.
                        Write8(ctx.R0, (byte)ctx.R5);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R7;
                        ctx.R1 = ctx.R13 + 56;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R2 = 1;
                        if (!CallIndirect(ctx, ctx.R6, 0x0200FA53)) return;
                        pc = 0x0200FA52;
                        continue;
                    }
                    case 0x0200FA52:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA40, 2, true);
                        // A nonzero result counts the space. Zero returns -1.
                        TestZero(ctx, ctx.R0);
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA66, true);
                            pc = 0x0200FA66;
                            continue;
                        }
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200FA40, 5, true) + CPUTiming.FetchCycles(0x0200FA60, 3, true);
                        ctx.R13 += 508;
                        ctx.R0 = 0;
                        ctx.R13 += 80;
                        ctx.R0 = Mvns(ctx, ctx.R0);
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200FA64);
                        if (pc == 0) return;
                        continue;
                    }
                    case 0x0200FA66:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA60, 4, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 68);
                        // R4 rises by one for each trailing space until it reaches the width.
                        ctx.R4 = ctx.R4 + 1;
                        CompareNV(ctx, ctx.R4, ctx.R0);
                        if (ctx.N != ctx.V)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA46, true);
                            pc = 0x0200FA46;
                            continue;
                        }
                        pc = 0x0200FA6E;
                        continue;
                    }
                    case 0x0200FA6E:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA60, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        // After either padding loop R4 is at least the width, so the count grows
                        // by the field width, or by the text length when that is longer.
                        ctx.R0 = ctx.R0 + ctx.R4;
                        // The count rises by the text length even when the text is longer than the
                        // field. Text of 7 at width 5 adds 7.
                        Write32(ctx.R13 + 52, ctx.R0);
                        pc = 0x0200FA74;
                        continue;
                    }
                    case 0x0200FA74:
                    {
                        Cycles += CPUTiming.FetchCycles(0x0200FA60, 4, true);
                        // The count-store path, and size codes above 8, arrive here directly, so
                        // they add nothing to sp+52.
                        ctx.R0 = Loads.Word(ctx.R13 + 12);
                        // Next format character; a 0 byte ends formatting with the count as
                        // result.
                        ctx.R0 = Read8(ctx.R0);
                        Subs(ctx, ctx.R0, 0);
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x0200FA7E, true);
                            pc = 0x0200FA7E;
                            continue;
                        }
                        Cycles += CPUTiming.FetchCycles(0x0200FA60, 1, true);
                        // A nonzero character restarts the '%' search from the cursor left by the
                        // parse.
                        Cycles += CPUTiming.JumpCycles(0x0200F4F8, true);
                        pc = 0x0200F4F8;
                        continue;
                    }
                    case 0x0200FA7E:
                    {
                        Cycles += 2L + CPUTiming.FetchCycles(0x0200FA60, 1, true) + CPUTiming.FetchCycles(0x0200FA80, 6, true);
                        // R0 takes the count before the frame is released, because the count lives
                        // inside the frame.
                        ctx.R0 = Loads.Word(ctx.R13 + 52);
                        ctx.R13 += 508;
                        ctx.R13 += 80;
                        pc = ReturnOrBranch(ctx, svcBx, 0x0200FA8A);
                        if (pc == 0) return;
                        continue;
                    }
                }
            }

            // Records the block and services scheduler events once Cycles reaches NextEvent.
            // Blocks that loops or tables can re-enter call it.
            static void EnterBlock(RecompContext c, uint address)
            {
                Recomp.NoteBlock(c, address);
                // Cycles and NextEvent are shared scheduler state. Events run before the block's
                // own work, and they receive the block's address.
                if (Cycles >= NextEvent) Recomp.HandleEvents(c, address);
            }

            // ARM-style subtract flags: C means no borrow, V means signed overflow. Subs(1, 2)
            // gives 0xFFFFFFFF with N set and C clear.
            static uint Subs(RecompContext c, uint a, uint b)
            {
                uint result = a - b;
                c.N = (int)result < 0;
                c.Z = result == 0;
                c.C = a >= b;
                // Subs(0x80000000, 1) gives 0x7FFFFFFF. The operands differ in sign, and so do a
                // and the result, so V is set.
                c.V = (int)((a ^ b) & (a ^ result)) < 0;
                return result;
            }

            // C is the unsigned carry out. Adds(x, 0) leaves C and V clear and is used here just
            // for the N and Z of x.
            static uint Adds(RecompContext c, uint a, uint b)
            {
                uint result = a + b;
                c.N = (int)result < 0;
                c.Z = result == 0;
                c.C = result < a;
                // Adds(0x7FFFFFFF, 1) gives 0x80000000, with V set and C clear because the sum is
                // not below a.
                c.V = (int)((a ^ result) & (b ^ result)) < 0;
                return result;
            }

            // Sets only N and Z; C and V keep their values. Mvns(0) is 0xFFFFFFFF, the -1 result.
            static uint Mvns(RecompContext c, uint value)
            {
                uint result = ~value;
                c.N = (int)result < 0;
                c.Z = result == 0;
                return result;
            }

            // Subtract compare that leaves C at its previous value.
            static void CompareNZV(RecompContext c, uint a, uint b)
            {
                uint result = a - b;
                c.N = (int)result < 0;
                c.Z = result == 0;
                // Used for conversion-character and precision compares, whose branches test only
                // N, Z and V.
                c.V = (int)((a ^ b) & (a ^ result)) < 0;
            }

            // Sets only N and V. Callers test N == V as a signed greater-or-equal.
            static void CompareNV(RecompContext c, uint a, uint b)
            {
                uint result = a - b;
                c.N = (int)result < 0;
                // CompareNV(3, 5) leaves N set and V clear, so N != V reads as 3 < 5. The width
                // loops use this.
                c.V = (int)((a ^ b) & (a ^ result)) < 0;
            }

            // Sets Z from a callback result and forces C on, V off.
            static void TestZero(RecompContext c, uint value)
            {
                c.Z = value == 0;
                // Used after callbacks, where only Z decides the branch.
                c.C = true;
                c.V = false;
            }

            // Reads the word at the argument cursor, advances the cursor by 4, and leaves the
            // value in R1 and at sp+48.
            static void PopWordArgument(RecompContext c)
            {
                c.R1 = Loads.Word(c.R13 + 620);
                c.R1 = c.R1 + 4;
                Write32(c.R13 + 620, c.R1);
                // The address before the advance is read. A cursor of 0x1000 yields the word at
                // 0x1000 and leaves 0x1004.
                c.R1 = c.R1 - 4;
                c.R1 = Loads.Word(c.R1);
                Write32(c.R13 + 48, c.R1);
            }

            // Advances the cursor by 8 and copies both words, low then high, to sp+frameOffset.
            // R1, R2 and R3 are clobbered.
            static void PopDoubleWordArgument(RecompContext c, uint frameOffset)
            {
                // A cursor of 0x1000 gives a low word from 0x1000, a high word from 0x1004 and a
                // new cursor of 0x1008. R0 is left alone, so the size code survives.
                c.R3 = Loads.Word(c.R13 + 620);
                c.R3 = c.R3 + 8;
                c.R1 = c.R3;
                Write32(c.R13 + 620, c.R3);
                c.R1 = c.R1 - 8;
                c.R2 = Loads.Word(c.R1);
                c.R1 = c.R3 - 4;
                c.R1 = Loads.Word(c.R1);
                Write32(c.R13 + frameOffset, c.R2);
                Write32(c.R13 + frameOffset + 4, c.R1);
            }

            // The same 8-byte pop using R0 and R1.
            static void PopDoubleIntoFrame(RecompContext c, uint frameOffset)
            {
                // Used by the floating paths. R0 and R1 are clobbered, and the callers reload them
                // from the frame.
                c.R1 = Loads.Word(c.R13 + 620);
                c.R1 = c.R1 + 8;
                c.R0 = c.R1;
                Write32(c.R13 + 620, c.R1);
                c.R0 = c.R0 - 8;
                c.R0 = Loads.Word(c.R0);
                Write32(c.R13 + frameOffset, c.R0);
                c.R0 = c.R1 - 4;
                c.R0 = Loads.Word(c.R0);
                Write32(c.R13 + frameOffset + 4, c.R0);
            }

            // Copies 16 bytes from R3 to R2 in two 8-byte passes. R3 and R2 end 16 bytes further
            // on, with R0 and R1 holding the last pair.
            static void CopyFourWords(RecompContext c)
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    // Callers set R3 to the spec at sp+60 and R2 to a slot below sp. The two
                    // ranges do not overlap.
                    uint source = c.R3;
                    c.R0 = Read32(source);
                    c.R1 = Read32(source + 4);
                    Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                    c.R3 = source + 8;
                    uint destination = c.R2;
                    Write32(destination, c.R0);
                    Write32(destination + 4, c.R1);
                    // Each 8-byte pass takes back the sequential-access saving for both its loads
                    // and its stores.
                    Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                    c.R2 = destination + 8;
                }
            }

            // The link register gets the Thumb bit (site + 1). A false result means an unwind did
            // not stop at this site, and the caller must return at once.
            static bool Call(RecompContext c, Action<RecompContext> function, uint address, uint site)
            {
                Cycles += CPUTiming.JumpCycles(address, true);
                c.R14 = site + 1;
                // The active-call entry brackets the callee, so it is removed before the unwind
                // check.
                Recomp.PushActiveCall(site);
                function(c);
                Recomp.PopActiveCall();
                // With no unwind in progress the call simply returns true. Otherwise
                // TryResumeAt(site) decides whether this method carries on.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
            }

            // returnAddress already carries the Thumb bit, so the resume check uses returnAddress
            // - 1, the block address.
            static bool CallIndirect(RecompContext c, uint target, uint returnAddress)
            {
                c.R14 = returnAddress;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // R6 holds the callback address, resolved at run time through LookupFunc. Bit 0 of
                // the target picks the Thumb timing.
                Recomp.LookupFunc(target).Invoke(c);
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnAddress - 1);
            }

            // The blocks a popped return address may name and still be continued here. The entry
            // 0x0200F4D4 is not among them.
            static bool IsReturnTarget(uint address) => address is
                0x0200F4F8 or 0x0200F520 or 0x0200F524 or 0x0200F526 or 0x0200F536 or 0x0200F54C or 0x0200F560
                or 0x0200F578 or 0x0200F59C or 0x0200F5A2 or 0x0200F5A4 or 0x0200F5AA or 0x0200F5E4 or 0x0200F5EA
                or 0x0200F5EC or 0x0200F5F4 or 0x0200F5F8 or 0x0200F600 or 0x0200F604 or 0x0200F61A or 0x0200F620
                or 0x0200F626 or 0x0200F62C or 0x0200F638 or 0x0200F644 or 0x0200F650 or 0x0200F658 or 0x0200F67A
                or 0x0200F698 or 0x0200F69A or 0x0200F69E or 0x0200F6A0 or 0x0200F6A2 or 0x0200F6AC or 0x0200F6B0
                or 0x0200F6C6 or 0x0200F6CC or 0x0200F6D2 or 0x0200F6D8 or 0x0200F6E4 or 0x0200F6F0 or 0x0200F6FC
                or 0x0200F704 or 0x0200F726 or 0x0200F744 or 0x0200F746 or 0x0200F750 or 0x0200F786 or 0x0200F790
                or 0x0200F7C4 or 0x0200F7C6 or 0x0200F7C8 or 0x0200F7FC or 0x0200F802 or 0x0200F814 or 0x0200F816
                or 0x0200F820 or 0x0200F844 or 0x0200F84A or 0x0200F86A or 0x0200F884 or 0x0200F88C or 0x0200F8B6
                or 0x0200F8BE or 0x0200F8DC or 0x0200F8E2 or 0x0200F8E8 or 0x0200F8EA or 0x0200F8F4 or 0x0200F8F6
                or 0x0200F8F8 or 0x0200F8FA or 0x0200F906 or 0x0200F90C or 0x0200F910 or 0x0200F916 or 0x0200F928
                or 0x0200F93C or 0x0200F94C or 0x0200F95E or 0x0200F970 or 0x0200F980 or 0x0200F994 or 0x0200F99C
                or 0x0200F9AE or 0x0200F9C4 or 0x0200F9CC or 0x0200F9E0 or 0x0200F9E8 or 0x0200F9EE or 0x0200F9F8
                or 0x0200FA0C or 0x0200FA14 or 0x0200FA22 or 0x0200FA36 or 0x0200FA46 or 0x0200FA52 or 0x0200FA66
                or 0x0200FA6E or 0x0200FA74 or 0x0200FA7E;

            // Pops r4-r7 and the saved return address; yields the local address to continue at, or 0 once returned.
            static uint ReturnOrBranch(RecompContext c, uint callerReturn, uint site)
            {
                uint frame = c.R13;
                // R4-R7 come back from the four words at sp, restoring the caller's values.
                c.R4 = Read32(frame);
                c.R5 = Read32(frame + 4);
                c.R6 = Read32(frame + 8);
                c.R7 = Read32(frame + 12);
                Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                c.R13 = frame + 16;
                uint slot = c.R13;
                // The saved R14 from the prologue is popped into R3, the register the branch uses.
                c.R3 = Read32(slot);
                c.R13 = slot + 4;
                // Beyond R4-R7 and the saved return address, 16 more bytes are dropped: the R0-R3
                // spill area made by the prologue.
                c.R13 = c.R13 + 16;
                uint target = c.R3;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // The Thumb bit is stripped before the target is compared with the caller's return
                // address and the block list.
                uint local = target & ~1u;
                if (local != callerReturn)
                {
                    // A popped target that is a block of this method is continued in the dispatch
                    // loop rather than returned from.
                    if (IsReturnTarget(local)) return local;
                    // Unsigned subtraction folds both bounds into one compare. An address below
                    // 0x0200F4D6 wraps to a huge value, so only 0x0200F4D6 through 0x0200FA93
                    // count as inside this method. Such an address that is not a listed block
                    // cannot be continued here and throws.
                    if (local - 0x0200F4D6 < 0x5BE)
                    {
                        throw Recomp.JumpError(nameof(FUN_0200F4D4), site, target);
                    }
                    // A target outside the method: jump there, then finish as a tail jump toward
                    // the caller's return address.
                    uint linkRegister = c.R14;
                    Recomp.IndirectJump(c, target);
                    Recomp.TailJump(c, linkRegister, callerReturn);
                }
                // Before the real return, CPSR bit 5, the Thumb state bit, is set from bit 0 of
                // the popped return address.
                c.WriteCPSR(c.CPSR & ~32u | (target & 1u) << 5, 0xFF);
                // Both the real return and the outside jump end here, and 0 makes the dispatch
                // loop return.
                return 0;
            }
        }
    }
}
