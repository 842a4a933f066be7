/*
 * These are three recompiled Thumb routines that share one RecompContext and one emulated stack.
 * Each charges cycles to Scheduler, handles due events at each block start, and pushes its saved
 * registers on entry. On exit each pops them and returns through the popped PC. FUN_0206F000 takes
 * an object in R0 and fetches a pointer from it. It uses two helper calls to get a stride and a
 * count, then calls a function through a pointer once per element before a final call.
 * FUN_0206F030 and FUN_0206F03C keep their R0 argument in R4 across their calls and hand it back
 * in R0. After an unwind, each routine can re-enter just past the call that was interrupted.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // @ 0x0206F000
        public static void FUN_0206F000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206F000u);
            // The caller's return address with bit 0 cleared is kept so the popped PC at exit can
            // be checked against it.
            uint __lrE1 = ctx.R14 & ~1u;
            // Each TakePendingResume tests one resume address, and the first match jumps to the
            // label just after that call. This skips the prologue, so the frame pushed on the
            // first entry stays in use.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206F00Au)) goto resume_206F00A;
                if (Recomp.TakePendingResume(0x206F010u)) goto resume_206F010;
                if (Recomp.TakePendingResume(0x206F018u)) goto resume_206F018;
                if (Recomp.TakePendingResume(0x206F020u)) goto resume_206F020;
                if (Recomp.TakePendingResume(0x206F024u)) goto resume_206F024;
                if (Recomp.TakePendingResume(0x206F02Eu)) goto resume_206F02E;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206F000u, 5, true);
                Recomp.NoteBlock(ctx, 0x206F000u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206F000u);
                // This pushes R3–R7 and LR as a 24-byte frame with R3 at the lowest address.
                // SequentialSaving then takes back cycles for the sequential stores.
                var tmp1 = ctx.R13; ctx.R13 -= 24; uint addr2 = tmp1 - 24; Write32(addr2, ctx.R3); Write32(addr2 + 4, ctx.R4); Write32(addr2 + 8, ctx.R5); Write32(addr2 + 12, ctx.R6); Write32(addr2 + 16, ctx.R7); Write32(addr2 + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, true);
                { uint lhs = ctx.R0, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R7 = res; }
            }
            // R7 holds the incoming R0, copied by the flag-setting add of zero above. The word at
            // R7+24 is the argument to FUN_0206BE2C.
            ctx.R0 = Word(ctx.R7 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BE2Cu, true);
            // The return address has bit 0 set as the Thumb marker. Push and PopActiveCall bracket
            // the call under the resume address 0x206F00A.
            ctx.R14 = 0x206F00Bu; Recomp.PushActiveCall(0x206F00Au); Funcs.FUN_0206BE2C(ctx); Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this address, the method
            // returns at once and leaves the unwind to its callers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F00Au)) return;
        resume_206F00A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F000u, 3, true);
            { uint lhs = ctx.R7, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            // FUN_02026E04 is called with the original object in R0, and its R0 result is read
            // below as the address of two words.
            ctx.R14 = 0x206F011u; Recomp.PushActiveCall(0x206F010u); Funcs.FUN_02026E04(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F010u)) return;
        resume_206F010:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F000u, 4, true);
            // R5 starts at the object's base address. R6 gets the first word, which is added to R5
            // on each pass. R4 gets the second word, which counts the passes down.
            ctx.R5 = ctx.R7;
            ctx.R6 = Word(ctx.R0);
            ctx.R4 = Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206F024u, true);
            // The jump goes to the zero test before the body, so a count of 0 skips the loop. With
            // a count of 3 and a stride of 16, the body sees R5 = base, base+16 and base+32.
            goto resume_206F024;
        resume_206F018:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F000u, 4, true);
            // This is the start of the loop body, so events are checked on every pass.
            Recomp.NoteBlock(ctx, 0x206F018u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206F018u);
            { uint lhs = ctx.R5, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            // R1 is the first word of the current element, used as a table address. The first word
            // of that table is the target of the call.
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1);
            // LookupFunc maps the emulated target address to a method. Bit 0 of the target is
            // passed as the Thumb flag for the jump cost.
            ctx.R14 = 0x206F021u; Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u); LookupFunc(ctx.R1)(ctx);
            // A call through a pointer has no Push or PopActiveCall around it, but it still
            // resumes at 0x206F020.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F020u)) return;
        resume_206F020:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F020u, 2, true);
            // Moves to the next element and lowers the remaining count.
            ctx.R5 = ctx.R5 + ctx.R6;
            ctx.R4 = ctx.R4 - 1u;
        resume_206F024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F020u, 2, true);
            // Only Z is recomputed, because the branch reads nothing else.
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x206F018u, true); goto resume_206F018; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F020u, 3, true);
            { uint lhs = ctx.R7, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            // After the loop, FUN_02026CE8 gets the original object in R0, copied from R7.
            ctx.R14 = 0x206F02Fu; Recomp.PushActiveCall(0x206F02Eu); Funcs.FUN_02026CE8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F02Eu)) return;
        resume_206F02E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206F020u, 1, true);
            // Popping R3–R7 and PC ends the method. If the popped address differs from the
            // caller's, a loop label re-enters the loop, and any other halfword inside the routine
            // throws JumpError. Any other address is taken as an indirect jump followed by
            // TailJump.
            uint __pc;
            { uint addr = ctx.R13; ctx.R3 = Read32(addr + 0); ctx.R4 = Read32(addr + 4); ctx.R5 = Read32(addr + 8); ctx.R6 = Read32(addr + 12); ctx.R7 = Read32(addr + 16); __pc = Read32(addr + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false); ctx.R13 += 24; Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u); if ((__pc & ~1u) != __lrE1) { switch (__pc & ~1u) { case 0x206F018u: goto resume_206F018; case 0x206F020u: goto resume_206F020; case 0x206F024u: goto resume_206F024; case 0x206F002u: case 0x206F004u: case 0x206F006u: case 0x206F008u: case 0x206F00Au: case 0x206F00Cu: case 0x206F00Eu: case 0x206F010u: case 0x206F012u: case 0x206F014u: case 0x206F016u: case 0x206F01Au: case 0x206F01Cu: case 0x206F01Eu: case 0x206F022u: case 0x206F026u: case 0x206F028u: case 0x206F02Au: case 0x206F02Cu: case 0x206F02Eu: var ex05 = Recomp.JumpError("FUN_0206F000", 0x206F02Eu, __pc); throw ex05; default: uint SPSR = ctx.R14; Recomp.IndirectJump(ctx, __pc); Recomp.TailJump(ctx, SPSR, __lrE1); break; } } }
            // Bit 5 (0x20) of CPSR is the Thumb state bit, and it is set from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__pc & 1u) << 5, 255);
        }

        // @ 0x0206F030
        public static void FUN_0206F030(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206F030u);
            // The entry return address is kept for the exit check, as in FUN_0206F000.
            uint __lrE1 = ctx.R14 & ~1u;
            uint tmp0;
            uint addr1;
            // There is one resume point, so a pending resume at 0x206F038 skips the push and the
            // call together.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x206F038u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206F020u, 4, true);
                Recomp.NoteBlock(ctx, 0x206F030u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206F030u);
                // This pushes R4 and LR as an 8-byte frame.
                tmp0 = ctx.R13; ctx.R13 -= 8; addr1 = tmp0 - 8; Write32(addr1, ctx.R4); Write32(addr1 + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, true);
                { uint lhs = ctx.R0, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R4 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
                // R4 carries the incoming argument across FUN_0202B05C, because R4's old value is
                // already saved on the stack.
                ctx.R14 = 0x206F039u; Recomp.PushActiveCall(0x206F038u); Funcs.FUN_0202B05C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F038u)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206F020u, 2, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            // R0 is set from R4, so the method returns its own argument whatever FUN_0202B05C left
            // in R0.
            uint __pc;
            { uint addr = ctx.R13; ctx.R4 = Read32(addr + 0); __pc = Read32(addr + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false); ctx.R13 += 8; Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u); if ((__pc & ~1u) != __lrE1) { switch (__pc & ~1u) { case 0x206F032u: case 0x206F034u: case 0x206F036u: case 0x206F038u: case 0x206F03Au: var ex05 = Recomp.JumpError("FUN_0206F030", 0x206F03Au, __pc); throw ex05; default: uint SPSR = ctx.R14; Recomp.IndirectJump(ctx, __pc); Recomp.TailJump(ctx, SPSR, __lrE1); break; } } }
            // The Thumb state bit is taken from bit 0 of the popped return address, as in
            // FUN_0206F000.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__pc & 1u) << 5, 255);
        }

        // @ 0x0206F03C
        public static void FUN_0206F03C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206F03Cu);
            uint __lrE1 = ctx.R14 & ~1u;
            // There are two resume points, one after each call, and each skips everything before
            // it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206F044u)) goto resume_206F044;
                if (Recomp.TakePendingResume(0x206F04Au)) goto resume_206F04A;
            }
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206F020u, 2, true) + CPUTiming.FetchCycles(0x206F040u, 2, true);
                Recomp.NoteBlock(ctx, 0x206F03Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206F03Cu);
                // This saves R4 and LR in an 8-byte frame so R4 can hold the argument for the rest
                // of the routine.
                var tmp1 = ctx.R13; ctx.R13 -= 8; uint addr2 = tmp1 - 8; Write32(addr2, ctx.R4); Write32(addr2 + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
                { uint lhs = ctx.R0, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R4 = res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
                // The first call gets the argument in R0.
                ctx.R14 = 0x206F045u; Recomp.PushActiveCall(0x206F044u); Funcs.FUN_0202B05C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F044u)) return;
            }
        resume_206F044:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206F040u, 3, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            // R0 is reloaded from R4 before FUN_0205799C, so this call gets the same argument as
            // the first call, whatever that call returned.
            ctx.R14 = 0x206F04Bu; Recomp.PushActiveCall(0x206F04Au); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206F04Au)) return;
        resume_206F04A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206F040u, 2, true);
            { uint lhs = ctx.R4, rhs = 0u, res = lhs + rhs; ctx.N = (int)res < 0; ctx.Z = res == 0u; ctx.C = res < lhs; ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0; ctx.R0 = res; }
            // The argument is placed back in R0 as the return value before R4 and PC are popped.
            // The exit check matches the other two routines but has no in-routine labels to
            // re-enter.
            uint __pc;
            { uint addr = ctx.R13; ctx.R4 = Read32(addr + 0); __pc = Read32(addr + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false); ctx.R13 += 8; Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1u) != 0u); if ((__pc & ~1u) != __lrE1) { switch (__pc & ~1u) { case 0x206F03Eu: case 0x206F040u: case 0x206F042u: case 0x206F044u: case 0x206F046u: case 0x206F048u: case 0x206F04Au: case 0x206F04Cu: var ex05 = Recomp.JumpError("FUN_0206F03C", 0x206F04Cu, __pc); throw ex05; default: uint SPSR = ctx.R14; Recomp.IndirectJump(ctx, __pc); Recomp.TailJump(ctx, SPSR, __lrE1); break; } } }
            // CPSR bit 5 follows bit 0 of the popped PC, so a return address with bit 0 clear
            // leaves Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__pc & 1u) << 5, 255);
        }
    }
}
