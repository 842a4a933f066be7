/*
 * Runs one step of an ARM9 Thumb routine on the emulated CPU context, driven by a state word at
 * offset 32 of the structure passed in R0, which it advances as it goes. State 0 gets a pointer
 * through several helper calls (or 0), stores it at offset 88 of a fixed block kept in R4, then
 * goes on to the state-2 check: a virtual call on that object whose zero result ends the routine
 * with R0 = 1. A nonzero result, or entry in state 3, leads to a longer sequence that fills a
 * 20-byte stack frame, calls helpers and table slots, runs two loops over 320-byte records and
 * sets bits in the word at R4+116, before a common tail returns 0; any other state goes straight
 * to that tail. Cycle costs are added to the scheduler as blocks run, events are serviced at entry
 * and at loop heads, and each call site and branch target can be re-entered through the
 * pending-resume checks at the top.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

        // Address: 0x0206862C
        public static void FUN_0206862C(LibRecomp.RecompContext ctx)
        {
            // Records entry with this routine's own address, the value in the Address comment
            // above written in decimal.
            LibRecomp.ARM9.Recomp.NoteEntry(33981996u);
            // Captures the caller's return address with bit 0, the Thumb marker, cleared, before
            // any call overwrites R14; the epilogue compares the popped return word with it to
            // tell an ordinary return from any other jump.
            uint lr = ctx.R14 & 4294967294u;
            // When a resume is pending, each candidate address is offered to TakePendingResume in
            // turn and the first one claimed jumps to the label just after that call site or at
            // that branch target, skipping the prologue, so R4–R7 and R13 are used as ctx holds
            // them. If none matches, execution falls through to a fresh entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982020u)) goto Label_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982030u)) goto Label_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982044u)) goto Label_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982050u)) goto Label_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982068u)) goto Label_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982080u)) goto Label_5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982082u)) goto Label_6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982094u)) goto Label_7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982100u)) goto Label_8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982108u)) goto Label_9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982116u)) goto Label_10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982122u)) goto Label_11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982134u)) goto Label_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982142u)) goto Label_13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982160u)) goto Label_14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982170u)) goto Label_15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982192u)) goto Label_16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982194u)) goto Label_17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982202u)) goto Label_18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982222u)) goto Label_19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982236u)) goto Label_20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982246u)) goto Label_21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982254u)) goto Label_22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982276u)) goto Label_23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982286u)) goto Label_24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982298u)) goto Label_25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982328u)) goto Label_26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982336u)) goto Label_27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982340u)) goto Label_28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982354u)) goto Label_29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982386u)) goto Label_30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982398u)) goto Label_31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982408u)) goto Label_32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982426u)) goto Label_33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982434u)) goto Label_34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982438u)) goto Label_35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33982440u)) goto Label_36;
            }
            // Charges the fetch cost of the first block, records the block, and services scheduler
            // events once Cycles has reached NextEvent, all before any register or memory state is
            // touched.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981984u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33981996u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33981996u);
            // Prologue: R4, R5, R6, R7 and R14 go into five consecutive words below the current
            // stack pointer, lowest register at the lowest address, the same order the epilogue
            // reads them back in.
            uint r13 = ctx.R13;
            uint ip = r13 - 20u;
            NTRModern.ARM9.Memory.Write32(ip, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ip + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ip + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ip + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ip + 16u, ctx.R14);
            // The five stores are consecutive, so the value SequentialSaving returns for them is
            // taken back off Cycles.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ip, 5, true);
            // The first drop of 20 covers the five saved words; the second reserves a separate
            // 20-byte frame at R13..R13+19 that Label_17 onward uses as scratch. Example: entering
            // with R13 = 0x1000 puts the saved words at 0xFEC–0xFFC and leaves R13 = 0xFD8.
            ctx.R13 = r13 - 20u;
            ctx.R13 = ctx.R13 - 20u;
            // R6 keeps the incoming R0 pointer; offsets 24, 28 and 32 of it are read later, offset
            // 32 being the state word. Label_13's equal branch reuses R6 for something else.
            ctx.R6 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982444u);
            // R4 holds a fixed base for the rest of the routine; the word at R4+88 is used as an
            // object pointer, R4+100 as a second object, and R4+116 as a word of bit flags.
            ctx.R4 = 35242104u;
            // Compares the state word with 0; only Z is tested, and zero falls straight into
            // Label_0.
            uint rn1749 = ctx.R0;
            uint imm1749 = 0u;
            uint result1749 = rn1749 - imm1749;
            ctx.Z = result1749 == 0u;
            ctx.C = rn1749 >= imm1749;
            ctx.V = (int)((rn1749 ^ imm1749) & (rn1749 ^ result1749)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982020u, true);
            }
            else
            {
                // Not zero: compare with 2, and equal jumps to Label_8, skipping the state-0
                // setup.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981984u, 2, true);
                uint rn1750 = ctx.R0;
                uint imm1750 = 2u;
                uint result1750 = rn1750 - imm1750;
                ctx.N = (int)result1750 < 0;
                ctx.Z = result1750 == 0u;
                ctx.C = rn1750 >= imm1750;
                ctx.V = (int)((rn1750 ^ imm1750) & (rn1750 ^ result1750)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982100u, true);
                    goto Label_8;
                }
                // Then compare with 3, which jumps to Label_11; any other value, 1 included, goes
                // to Label_33, the tail that returns 0 after two calls.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33981984u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982016u, 1, true);
                uint rn1751 = ctx.R0;
                uint imm1751 = 3u;
                uint result1751 = rn1751 - imm1751;
                ctx.Z = result1751 == 0u;
                ctx.C = rn1751 >= imm1751;
                ctx.V = (int)((rn1751 ^ imm1751) & (rn1751 ^ result1751)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982122u, true);
                    goto Label_11;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982016u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982426u, true);
                goto Label_33;
            }
            // State 0 setup begins by calling FUN_0202988C with a fixed address in R0, 5729 in R1
            // and 1 in R2. Each constant load here is charged through ReadWordCycles at the
            // address the word is read from, while the value itself is written as a literal.
            Label_0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982016u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982448u);
            ctx.R0 = 34602448u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982452u);
            ctx.R1 = 5729u;
            uint rn1752 = 1u;
            // A MOVS with an immediate sets only N and Z; C and V keep whatever the last compare
            // left.
            ctx.N = (int)rn1752 < 0;
            ctx.Z = rn1752 == 0u;
            ctx.R2 = rn1752;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            // Direct-call pattern used throughout: R14 gets the return address with bit 0 set to
            // mark Thumb state, PushActiveCall records the call site, and after PopActiveCall an
            // unwinding callee either resumes here through TryResumeAt or makes this routine
            // return at once, skipping the epilogue at Label_36.
            ctx.R14 = 33982031u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982030u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982030u)) return;
            // Stores 399360 into the word at offset 92 of a fixed block, which Label_3 reads back,
            // then calls FUN_02026998 with R0 = 1788, a value also kept in R5.
            Label_1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982016u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982456u);
            ctx.R1 = 399360u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982460u);
            ctx.R0 = 34601228u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982464u);
            ctx.R5 = 1788u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 92u, ctx.R1);
            uint rn1753 = ctx.R5;
            uint imm1753 = 0u;
            uint result1753 = rn1753 + imm1753;
            ctx.N = (int)result1753 < 0;
            ctx.Z = result1753 == 0u;
            ctx.C = result1753 < rn1753;
            ctx.V = (int)((rn1753 ^ result1753) & (imm1753 ^ result1753)) < 0;
            // ADDS with 0 copies the value and sets flags the way the instruction does; with a
            // zero immediate C and V always come out false, since the result equals the operand.
            ctx.R0 = result1753;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 33982045u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982044u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982044u)) return;
            // The result of FUN_02026998 is kept in R7 and also passed in R0 to FUN_02026E04.
            Label_2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982016u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982048u, 1, true);
            uint rn1755 = ctx.R0;
            uint imm1755 = 0u;
            uint result1755 = rn1755 + imm1755;
            ctx.N = (int)result1755 < 0;
            ctx.Z = result1755 == 0u;
            ctx.C = result1755 < rn1755;
            ctx.V = (int)((rn1755 ^ result1755) & (imm1755 ^ result1755)) < 0;
            ctx.R7 = result1755;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 33982051u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982050u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982050u)) return;
            // Writes 1788 and 1 into the first two words at the pointer FUN_02026E04 returned. A
            // zero R7 then skips the next two calls and reaches Label_6 with R7 = 0, so 0 is what
            // gets stored at R4+88.
            Label_3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982048u, 5, true);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint rn1757 = ctx.R7;
            uint imm1757 = 0u;
            uint result1757 = rn1757 - imm1757;
            ctx.N = (int)result1757 < 0;
            ctx.Z = result1757 == 0u;
            ctx.C = rn1757 >= imm1757;
            ctx.V = (int)((rn1757 ^ imm1757) & (rn1757 ^ result1757)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982082u, true);
                goto Label_6;
            }
            // R7 nonzero: reads back the word stored at offset 92 of the block in Label_1 and
            // passes it to FUN_02026C94.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982048u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982460u);
            ctx.R0 = 34601228u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 92u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713300u, true);
            ctx.R14 = 33982069u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982068u);
            Funcs.FUN_02026C94(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982068u)) return;
            // The result of FUN_02026C94 is stored at offset 28 of another fixed block; then
            // FUN_02071D5C is called with the FUN_02026998 result in R0.
            Label_4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982048u, 6, true);
            ctx.R1 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982468u);
            ctx.R0 = 35242232u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 28u, ctx.R1);
            uint rn1758 = ctx.R7;
            uint imm1758 = 0u;
            uint result1758 = rn1758 + imm1758;
            ctx.N = (int)result1758 < 0;
            ctx.Z = result1758 == 0u;
            ctx.C = result1758 < rn1758;
            ctx.V = (int)((rn1758 ^ result1758) & (imm1758 ^ result1758)) < 0;
            ctx.R0 = result1758;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34020700u, true);
            ctx.R14 = 33982081u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982080u);
            Funcs.FUN_02071D5C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982080u)) return;
            // FUN_02071D5C's result replaces R7 and becomes the object pointer stored in Label_6.
            Label_5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982080u, 1, true);
            uint rn1759 = ctx.R0;
            uint imm1759 = 0u;
            uint result1759 = rn1759 + imm1759;
            ctx.C = result1759 < rn1759;
            ctx.V = (int)((rn1759 ^ result1759) & (imm1759 ^ result1759)) < 0;
            ctx.R7 = result1759;
            // Stores R7 at R4+88, making it the object that the virtual calls below go through,
            // then calls FUN_0202988C with 5732 and R2 = 0.
            Label_6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982080u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982472u);
            ctx.R0 = 34602432u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982476u);
            ctx.R1 = 5732u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 88u, ctx.R7);
            uint rn1760 = 0u;
            ctx.N = (int)rn1760 < 0;
            ctx.Z = rn1760 == 0u;
            ctx.R2 = rn1760;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            ctx.R14 = 33982095u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982094u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982094u)) return;
            // Advances the state word at R6+32 by one, from 0 to 1 on this path, and falls into
            // the state-2 check in the same run.
            Label_7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982080u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
            uint rn1761 = ctx.R0;
            uint imm1761 = 1u;
            uint result1761 = rn1761 + imm1761;
            ctx.N = (int)result1761 < 0;
            ctx.Z = result1761 == 0u;
            ctx.C = result1761 < rn1761;
            ctx.V = (int)((rn1761 ^ result1761) & (imm1761 ^ result1761)) < 0;
            ctx.R0 = result1761;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
            // Virtual call: the first word of the object at R4+88 is read as its function table
            // and the word at table+24 as the target. Bit 0 of that pointer picks Thumb or ARM
            // cost in JumpCycles, and LookupFunc maps the address to a delegate. No PushActiveCall
            // brackets this call, but the unwinding check still follows it.
            Label_8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982080u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 24u);
            uint rs1761 = ctx.R1;
            ctx.R14 = 33982109u;
            // The state flag passed to JumpCycles comes from bit 0 of the target, the same rule
            // the Thumb-bit comment at the end describes.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rs1761, (rs1761 & 1u) != 0u);
            ctx.R14 = 33982109u;
            LibRecomp.ARM9.Recomp.LookupFunc(rs1761).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982108u)) return;
            // A zero result sets R0 = 1 and jumps straight to the epilogue, leaving the state word
            // as it is; a nonzero result continues to Label_10.
            Label_9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982080u, 2, true);
            uint rn1762 = ctx.R0;
            uint imm1762 = 0u;
            uint result1762 = rn1762 - imm1762;
            ctx.Z = result1762 == 0u;
            ctx.C = rn1762 >= imm1762;
            ctx.V = (int)((rn1762 ^ imm1762) & (rn1762 ^ result1762)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982116u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982112u, 2, true);
                uint rn1763 = 1u;
                ctx.N = (int)rn1763 < 0;
                ctx.Z = rn1763 == 0u;
                ctx.R0 = rn1763;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982440u, true);
                goto Label_36;
            }
            // Advances the state word again: a run that began at state 0 goes from 1 to 2, and a
            // run that began at state 2 goes from 2 to 3.
            Label_10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982112u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
            uint rn1764 = ctx.R0;
            uint imm1764 = 1u;
            uint result1764 = rn1764 + imm1764;
            ctx.C = result1764 < rn1764;
            ctx.V = (int)((rn1764 ^ result1764) & (imm1764 ^ result1764)) < 0;
            ctx.R0 = result1764;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
            // Shared entry for state 3: calls FUN_0202988C with 5740 and R2 = 1, and sets R5 = 1,
            // the value later merged into bit 0 at offset 4 of the second object and shifted in
            // Label_19.
            Label_11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982112u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982480u);
            ctx.R0 = 34602416u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982484u);
            ctx.R1 = 5740u;
            ctx.R2 = 1u;
            uint rn1766 = 1u;
            ctx.N = (int)rn1766 < 0;
            ctx.Z = rn1766 == 0u;
            ctx.R5 = rn1766;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            ctx.R14 = 33982135u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982134u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982134u)) return;
            // Sets R7 = 0 and calls FUN_020618B4 with R0 = 0.
            Label_12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982112u, 4, true);
            ctx.R0 = 0u;
            uint rn1767 = 0u;
            ctx.N = (int)rn1767 < 0;
            ctx.Z = rn1767 == 0u;
            ctx.R7 = rn1767;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33953972u, true);
            ctx.R14 = 33982143u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982142u);
            Funcs.FUN_020618B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982142u)) return;
            // R0 = R7 − 1 wraps: with R7 = 0 it is 0xFFFFFFFF, so the compare finds the word at
            // R6+28 equal only when it holds all ones, −1 as signed. Not equal goes to Label_17.
            Label_13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982112u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982144u, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 28u);
            ctx.R0 = ctx.R7 - 1u;
            uint rn1770 = ctx.R1;
            uint rm1770 = ctx.R0;
            uint result1770 = rn1770 - rm1770;
            ctx.N = (int)result1770 < 0;
            ctx.Z = result1770 == 0u;
            ctx.C = rn1770 >= rm1770;
            ctx.V = (int)((rn1770 ^ rm1770) & (rn1770 ^ result1770)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982194u, true);
                goto Label_17;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982144u, 5, true);
            // Equal branch: R6 is reused as a pointer to the frame at R13+8, so the state-word
            // pointer is gone from here on. FUN_02029164 gets that frame in R0 and a fixed address
            // in R1; JumpCycles gets false because the target runs in ARM state.
            ctx.R6 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982488u);
            ctx.R1 = 35244576u;
            uint rn1771 = ctx.R6;
            uint imm1771 = 0u;
            uint result1771 = rn1771 + imm1771;
            ctx.N = (int)result1771 < 0;
            ctx.Z = result1771 == 0u;
            ctx.C = result1771 < rn1771;
            ctx.V = (int)((rn1771 ^ result1771) & (imm1771 ^ result1771)) < 0;
            ctx.R0 = result1771;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33982161u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982160u);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982160u)) return;
            // Calls slot +16 of the function table of the object at R4+88, with the object in R0
            // and the frame pointer in R1.
            Label_14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982144u, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            uint rn1772 = ctx.R6;
            uint imm1772 = 0u;
            uint result1772 = rn1772 + imm1772;
            ctx.N = (int)result1772 < 0;
            ctx.Z = result1772 == 0u;
            ctx.C = result1772 < rn1772;
            ctx.V = (int)((rn1772 ^ result1772) & (imm1772 ^ result1772)) < 0;
            ctx.R1 = result1772;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 16u);
            uint rs1772 = ctx.R2;
            ctx.R14 = 33982171u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rs1772, (rs1772 & 1u) != 0u);
            ctx.R14 = 33982171u;
            LibRecomp.ARM9.Recomp.LookupFunc(rs1772).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982170u)) return;
            // Read-modify-write at offset 4 of the object at R4+100: bit 0 is cleared and R5 ORed
            // in, so with R5 = 1 the bit ends set and every other bit is kept. Then FUN_02029164
            // with R0 = object+244 and R1 = the frame.
            Label_15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982144u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982176u, 8, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 100u);
            ctx.R1 = 1u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            ctx.R0 = ctx.R0 + 244u;
            uint rn1774 = ctx.R6;
            uint imm1774 = 0u;
            uint result1774 = rn1774 + imm1774;
            ctx.N = (int)result1774 < 0;
            ctx.Z = result1774 == 0u;
            ctx.C = result1774 < rn1774;
            ctx.V = (int)((rn1774 ^ result1774) & (imm1774 ^ result1774)) < 0;
            ctx.R1 = result1774;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33982193u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982192u);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982192u)) return;
            // Ends the equal branch by jumping to Label_27, skipping Label_17 through Label_26,
            // including the bit-0 set at R4+116.
            Label_16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982176u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982336u, true);
            goto Label_27;
            // Not-equal branch: FUN_02072454 gets the halfword at R6+24 in R0 and the frame base
            // R13 in R1; Label_18 then reads the words at R13 and R13+4.
            Label_17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982176u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 24u);
            ctx.R1 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34022484u, true);
            ctx.R14 = 33982203u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982202u);
            Funcs.FUN_02072454(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982202u)) return;
            // Builds a three-word record at R13+8: the word from R13 at +8, R7 (0 from Label_12)
            // at +12, the word from R13+4 at +16. Then calls slot +16 of the object at R4+88 with
            // R1 pointing at the record.
            Label_18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982176u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982208u, 7, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R13 + 8u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 16u);
            uint rs1775 = ctx.R2;
            ctx.R14 = 33982223u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rs1775, (rs1775 & 1u) != 0u);
            ctx.R14 = 33982223u;
            LibRecomp.ARM9.Recomp.LookupFunc(rs1775).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982222u)) return;
            // Overwrites record+4 with R5 << 18; C takes bit 14 of R5, the last bit shifted out.
            // With R5 = 1 this stores 0x40000 and C = 0. Then FUN_02031250 with R0 = the word at
            // offset 12 of the object at R4+88 and R1 = the record.
            Label_19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982208u, 7, true);
            uint rn1776 = ctx.R5 << 18;
            ctx.N = (int)rn1776 < 0;
            ctx.Z = rn1776 == 0u;
            ctx.C = (ctx.R5 & 16384u) != 0u;
            ctx.R0 = rn1776;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            ctx.R1 = ctx.R13 + 8u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33755728u, false);
            ctx.R14 = 33982237u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982236u);
            Funcs.FUN_02031250(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982236u)) return;
            // Stores FUN_02031250's result at record+4, then calls FUN_02032ADC with a fixed
            // address in R0 and R7 in R1.
            Label_20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982208u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982240u, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982492u);
            ctx.R0 = 35244528u;
            uint rn1778 = ctx.R7;
            uint imm1778 = 0u;
            uint result1778 = rn1778 + imm1778;
            ctx.N = (int)result1778 < 0;
            ctx.Z = result1778 == 0u;
            ctx.C = result1778 < rn1778;
            ctx.V = (int)((rn1778 ^ result1778) & (imm1778 ^ result1778)) < 0;
            ctx.R1 = result1778;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762012u, true);
            ctx.R14 = 33982247u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982246u);
            Funcs.FUN_02032ADC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982246u)) return;
            // Calls slot +12 of the function table of the object at R4+100, with that object in
            // R0.
            Label_21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982240u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 100u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
            uint rs1778 = ctx.R1;
            ctx.R14 = 33982255u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rs1778, (rs1778 & 1u) != 0u);
            ctx.R14 = 33982255u;
            LibRecomp.ARM9.Recomp.LookupFunc(rs1778).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982254u)) return;
            // Same bit-0 update at offset 4 of the object at R4+100 as in Label_15, then
            // FUN_02029164 with R0 = object+244 and R1 = the record.
            Label_22:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982240u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982272u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 100u);
            ctx.R1 = 1u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            uint rn1780 = ctx.R0;
            uint imm1780 = 244u;
            uint result1780 = rn1780 + imm1780;
            ctx.N = (int)result1780 < 0;
            ctx.Z = result1780 == 0u;
            ctx.C = result1780 < rn1780;
            ctx.V = (int)((rn1780 ^ result1780) & (imm1780 ^ result1780)) < 0;
            ctx.R0 = result1780;
            ctx.R1 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33982277u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982276u);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982276u)) return;
            // R6 takes a fixed table base that both loops below use; FUN_020C2D4C gets it in R0
            // and the record in R1.
            Label_23:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982272u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982496u);
            ctx.R6 = 35244460u;
            ctx.R1 = ctx.R13 + 8u;
            uint rn1781 = ctx.R6;
            uint imm1781 = 0u;
            uint result1781 = rn1781 + imm1781;
            ctx.N = (int)result1781 < 0;
            ctx.Z = result1781 == 0u;
            ctx.C = result1781 < rn1781;
            ctx.V = (int)((rn1781 ^ result1781) & (imm1781 ^ result1781)) < 0;
            ctx.R0 = result1781;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352460u, true);
            ctx.R14 = 33982287u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982286u);
            Funcs.FUN_020C2D4C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982286u)) return;
            // Loop head: NoteBlock and the event check run on each pass, so the loop still hands
            // time to the scheduler. R0 = R6 + R5 × 320, built as ((R5 << 2) + R5) << 6: R5 = 2
            // gives 8 + 2 = 10, then 640.
            Label_24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982272u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33982286u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33982286u);
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 6;
            uint rn1782 = ctx.R6;
            uint rm1782 = ctx.R0;
            uint result1782 = rn1782 + rm1782;
            ctx.N = (int)result1782 < 0;
            ctx.Z = result1782 == 0u;
            ctx.C = result1782 < rn1782;
            ctx.V = (int)((rn1782 ^ result1782) & (rm1782 ^ result1782)) < 0;
            ctx.R0 = result1782;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352636u, true);
            ctx.R14 = 33982299u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982298u);
            Funcs.FUN_020C2DFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982298u)) return;
            // Increments R5 and repeats while R5 < 4 as signed, that is N ≠ V after subtracting 4.
            // R5 = 3: 3 − 4 = 0xFFFFFFFF, N = 1, V = 0, loop again; R5 = 4: result 0, N = V = 0,
            // exit. If R5 still holds 1 from Label_11, the loop visits entries 1, 2 and 3.
            Label_25:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982272u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint rn1783 = ctx.R5;
            uint imm1783 = 4u;
            uint result1783 = rn1783 - imm1783;
            ctx.N = (int)result1783 < 0;
            ctx.V = (int)((rn1783 ^ imm1783) & (rn1783 ^ result1783)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982286u, true);
                goto Label_24;
            }
            // Reads the byte at offset 3 of a fixed block; a negative value skips the extra call,
            // and 0 or more picks a 320-byte entry in a second table for FUN_020C2DFC.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982304u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982500u);
            ctx.R1 = 35242200u;
            ctx.R0 = 3u;
            // The sbyte cast sign-extends: a stored 0xFF becomes 0xFFFFFFFF, which the N ≠ V test
            // below treats as negative.
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint rn1784 = ctx.R2;
            uint imm1784 = 0u;
            uint result1784 = rn1784 - imm1784;
            ctx.N = (int)result1784 < 0;
            ctx.V = (int)((rn1784 ^ imm1784) & (rn1784 ^ result1784)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982328u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982304u, 7, true);
                // Same × 320 step as the loop: a byte of 2 gives (2 << 2) + 2 = 10, then 640 bytes
                // past the second table's base.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = ctx.R2 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982504u);
                ctx.R1 = 35245740u;
                ctx.R0 = ctx.R0 << 6;
                uint rn1785 = ctx.R1;
                uint rm1785 = ctx.R0;
                uint result1785 = rn1785 + rm1785;
                ctx.N = (int)result1785 < 0;
                ctx.Z = result1785 == 0u;
                ctx.C = result1785 < rn1785;
                ctx.V = (int)((rn1785 ^ result1785) & (rm1785 ^ result1785)) < 0;
                ctx.R0 = result1785;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352636u, true);
                ctx.R14 = 33982329u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33982328u);
                Funcs.FUN_020C2DFC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982328u)) return;
            }
            // Sets bit 0 of the flag word at R4+116, keeping every other bit; only the not-equal
            // branch reaches this.
            Label_26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982304u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 116u);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 116u, ctx.R0);
            // Both branches join here. The second loop starts with R5 = 0 and passes R0 = the
            // object at R4+88 and R1 = R6 + R5 × 320 to FUN_020718E8, four calls in all when the
            // callee leaves R5 alone.
            Label_27:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982336u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982496u);
            ctx.R6 = 35244460u;
            ctx.R5 = 0u;
            // Loop head with the same event check as Label_24, so the scheduler gets a chance on
            // each pass.
            Label_28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982336u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33982340u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33982340u);
            ctx.R1 = ctx.R5 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R1 = ctx.R1 << 6;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            uint rn1788 = ctx.R6;
            uint rm1788 = ctx.R1;
            uint result1788 = rn1788 + rm1788;
            ctx.N = (int)result1788 < 0;
            ctx.Z = result1788 == 0u;
            ctx.C = result1788 < rn1788;
            ctx.V = (int)((rn1788 ^ result1788) & (rm1788 ^ result1788)) < 0;
            ctx.R1 = result1788;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34019560u, true);
            ctx.R14 = 33982355u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982354u);
            Funcs.FUN_020718E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982354u)) return;
            // Same signed less-than-4 exit test as Label_25.
            Label_29:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982336u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint rn1789 = ctx.R5;
            uint imm1789 = 4u;
            uint result1789 = rn1789 - imm1789;
            ctx.N = (int)result1789 < 0;
            ctx.V = (int)((rn1789 ^ imm1789) & (rn1789 ^ result1789)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982340u, true);
                goto Label_28;
            }
            // Same signed-byte choice as after the first loop, kept in R3 this time; a
            // non-negative byte passes the chosen second-table entry as R1 to FUN_020718E8, with
            // the object at R4+88 in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982336u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982368u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982500u);
            ctx.R1 = 35242200u;
            ctx.R0 = 3u;
            ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint rn1790 = ctx.R3;
            uint imm1790 = 0u;
            uint result1790 = rn1790 - imm1790;
            ctx.N = (int)result1790 < 0;
            ctx.V = (int)((rn1790 ^ imm1790) & (rn1790 ^ result1790)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33982386u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982368u, 8, true);
                ctx.R1 = ctx.R3 << 2;
                ctx.R1 = ctx.R3 + ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982504u);
                ctx.R2 = 35245740u;
                ctx.R1 = ctx.R1 << 6;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
                uint rn1791 = ctx.R2;
                uint rm1791 = ctx.R1;
                uint result1791 = rn1791 + rm1791;
                ctx.N = (int)result1791 < 0;
                ctx.Z = result1791 == 0u;
                ctx.C = result1791 < rn1791;
                ctx.V = (int)((rn1791 ^ result1791) & (rm1791 ^ result1791)) < 0;
                ctx.R1 = result1791;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34019560u, true);
                ctx.R14 = 33982387u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33982386u);
                Funcs.FUN_020718E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982386u)) return;
            }
            // R5 takes the object at R4+88, and FUN_020339F4 is called with R0 = object+32 and R1
            // = 0.
            Label_30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982368u, 6, true);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 88u);
            ctx.R1 = 0u;
            ctx.R0 = ctx.R5;
            uint rn1792 = ctx.R0;
            uint imm1792 = 32u;
            uint result1792 = rn1792 + imm1792;
            ctx.N = (int)result1792 < 0;
            ctx.Z = result1792 == 0u;
            ctx.C = result1792 < rn1792;
            ctx.V = (int)((rn1792 ^ result1792) & (imm1792 ^ result1792)) < 0;
            ctx.R0 = result1792;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33765876u, true);
            ctx.R14 = 33982399u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982398u);
            Funcs.FUN_020339F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982398u)) return;
            // R5 advances by 16, giving object+16 when the call left R5 alone, and is passed in R0
            // to FUN_020BE6B0 with R1 = 0.
            Label_31:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982368u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982400u, 4, true);
            ctx.R5 = ctx.R5 + 16u;
            uint rn1793 = ctx.R5;
            uint imm1793 = 0u;
            uint result1793 = rn1793 + imm1793;
            ctx.C = result1793 < rn1793;
            ctx.V = (int)((rn1793 ^ result1793) & (imm1793 ^ result1793)) < 0;
            ctx.R0 = result1793;
            uint rn1794 = 0u;
            ctx.N = (int)rn1794 < 0;
            ctx.Z = rn1794 == 0u;
            ctx.R1 = rn1794;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34334384u, true);
            ctx.R14 = 33982409u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982408u);
            Funcs.FUN_020BE6B0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982408u)) return;
            // Sets bit 1 of the flag word at R4+116 on both branches, then calls FUN_0202988C with
            // 5786 and R2 = 0.
            Label_32:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982400u, 9, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 116u);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 116u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982508u);
            ctx.R0 = 34602400u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33982512u);
            ctx.R1 = 5786u;
            uint rn1796 = 0u;
            ctx.N = (int)rn1796 < 0;
            ctx.Z = rn1796 == 0u;
            ctx.R2 = rn1796;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33724556u, true);
            ctx.R14 = 33982427u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982426u);
            Funcs.FUN_0202988C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982426u)) return;
            // Common tail, reached by every path except the return-1 exit from Label_9:
            // FUN_020C9E64 with 15 and 3, then FUN_02061F2C with the registers as that call left
            // them.
            Label_33:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982400u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33982432u, 1, true);
            ctx.R0 = 15u;
            uint rn1797 = 3u;
            ctx.N = (int)rn1797 < 0;
            ctx.Z = rn1797 == 0u;
            ctx.R1 = rn1797;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381412u, true);
            ctx.R14 = 33982435u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982434u);
            Funcs.FUN_020C9E64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982434u)) return;
            Label_34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982432u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33955628u, true);
            ctx.R14 = 33982439u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33982438u);
            Funcs.FUN_02061F2C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33982438u)) return;
            // R0 = 0 is the return value on this path; Label_9's zero-result branch enters
            // Label_36 with 1 instead.
            Label_35:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33982432u, 1, true);
            uint rn1798 = 0u;
            ctx.N = (int)rn1798 < 0;
            ctx.Z = rn1798 == 0u;
            ctx.R0 = rn1798;
            // Epilogue: charges one extra cycle and two fetches, drops the 20-byte frame, and
            // reads R4–R7 plus the saved return word from the same five words the prologue wrote.
            // The return word is held in target rather than written back to R14.
            Label_36:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33982432u, 2, true);
            ctx.R13 = ctx.R13 + 20u;
            uint ra = ctx.R13;
            uint addr = ra;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 12u);
            uint target = NTRModern.ARM9.Memory.Read32(addr + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 5, false);
            ctx.R13 = ra + 20u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A target equal to the entry lr, bit 0 ignored, is an ordinary return and goes to
            // Label_WalkerExit.
            if ((target & 4294967294u) == lr) goto Label_WalkerExit;
            // Otherwise, a stack word that now holds the start address of one of this routine's
            // labels makes execution continue at that label as a jump.
            switch (target & 4294967294u)
            {
                case 33982020u: goto Label_0;
                case 33982082u: goto Label_6;
                case 33982100u: goto Label_8;
                case 33982108u: goto Label_9;
                case 33982116u: goto Label_10;
                case 33982122u: goto Label_11;
                case 33982170u: goto Label_15;
                case 33982194u: goto Label_17;
                case 33982222u: goto Label_19;
                case 33982254u: goto Label_22;
                case 33982286u: goto Label_24;
                case 33982328u: goto Label_26;
                case 33982336u: goto Label_27;
                case 33982340u: goto Label_28;
                case 33982386u: goto Label_30;
                case 33982426u: goto Label_33;
                case 33982440u: goto Label_36;
            }
            // Unsigned subtraction folds both bounds into one compare, since addresses below the
            // start wrap to large values. An address inside the routine's range that matched no
            // label is reported through JumpError.
            if ((target & 4294967294u) - 33981998u < 518u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206862C", 33982442u, target);
            // Any other address: IndirectJump runs the target with ctx, then TailJump gets the R14
            // value saved just before that call and the entry lr.
            uint sr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target); LibRecomp.ARM9.Recomp.TailJump(ctx, sr, lr);
            // The ordinary return and the TailJump path both end here with the same CPSR update.
            Label_WalkerExit:;
            // Bit 5 of the CPSR is the ARM Thumb state bit. It is set from bit 0 of the return
            // address, the same rule a BX return uses to choose Thumb or ARM state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 0xFF);
        }
    }
}
