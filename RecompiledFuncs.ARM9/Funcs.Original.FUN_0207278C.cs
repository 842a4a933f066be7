/*
 * Runs one step of a state machine whose state is the halfword at offset 48 of the object passed
 * in R0, working on the emulated ARM9 registers in ctx and on emulated memory. The state picks a
 * step through a halfword offset table in memory, and any state above 5 leaves at once. Steps call
 * fixed routines and functions read from a pointer table reached through the object at offset 24,
 * and several of them end by adding one to the state. R0 returns 1 except on one path. Each call
 * site can be left early while unwinding and entered again later: the pending-resume checks at
 * entry jump to the label matching a saved address. Both exits pop the saved registers and return
 * address, then return to the caller, continue at a label in this routine, or hand control to an
 * indirect jump.
 */
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x0207278C
            public static void FUN_0207278C(LibRecomp.RecompContext ctx)
            {
            LibRecomp.ARM9.Recomp.NoteEntry(34023308u);
            // Keeps the caller's return address with bit 0, the Thumb bit, cleared, so both exits
            // can tell a plain return from a jump elsewhere.
            uint @as = ctx.R14 & 0xFFFFFFFEu;
            // Each saved resume address is tried in turn, and the first match jumps to its label
            // without running the prologue below. The frame at R13 and the registers in ctx, R4
            // above all, must already hold what that label expects.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023342u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023348u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023362u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023364u))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023372u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023376u))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023384u))
                {
                    goto L6;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023398u))
                {
                    goto L7;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023422u))
                {
                    goto L8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023436u))
                {
                    goto L9;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023446u))
                {
                    goto L10;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023452u))
                {
                    goto L11;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023468u))
                {
                    goto L12;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023482u))
                {
                    goto L13;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023492u))
                {
                    goto L14;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023494u))
                {
                    goto L15;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023514u))
                {
                    goto L16;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023516u))
                {
                    goto L17;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34023524u))
                {
                    goto L18;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023296u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34023308u);
            // Due scheduler events are serviced before the block's memory work begins, as in the
            // same check at L3.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34023308u);
            }
            // Saves R1–R7 and R14 as eight words below the stack pointer, lowest register at the
            // lowest address, then lowers R13 by 32. The R1–R3 slots are reused at L7 as outgoing
            // stack arguments, so both exits reload those registers with whatever was stored there
            // last.
            uint by = ctx.R13;
            uint def = by - 32u;
            Memory.Write32(def, ctx.R1);
            Memory.Write32(def + 4u, ctx.R2);
            Memory.Write32(def + 8u, ctx.R3);
            Memory.Write32(def + 12u, ctx.R4);
            Memory.Write32(def + 16u, ctx.R5);
            Memory.Write32(def + 20u, ctx.R6);
            Memory.Write32(def + 24u, ctx.R7);
            Memory.Write32(def + 28u, ctx.R14);
            // The eight stores form one sequential run, so SequentialSaving takes back part of the
            // cycles charged for them.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(def, 8, true);
            ctx.R13 = by - 32u;
            // From here on R4 holds the object pointer, and every step reads its fields at offsets
            // 24 to 52 through it.
            ctx.R4 = ctx.R0;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 48u);
            uint ef = ctx.R1;
            uint eg = 5u;
            uint es = ef - eg;
            // These are the flags of CMP state, #5; N is left as it was because only Z, C and V
            // feed the test below.
            ctx.Z = es == 0u;
            ctx.C = ef >= eg;
            ctx.V = ((int)(ef ^ eg) & (int)(ef ^ es)) < 0;
            // C set with Z clear is the unsigned-higher test. For state 6, 6 − 5 sets C and clears
            // Z, so L18 returns 1 and the state is not touched.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023524u, true);
                goto L18;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023296u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023328u, 1, true);
            // Doubles the state to index halfword entries. R0 = 2·state + 34023324, and the load
            // at R0 + 6 reads the entry at 34023330 + 2·state, so state 3 reads 34023336.
            uint et = ctx.R1;
            uint eu = ctx.R1;
            uint ev = et + eu;
            // Only V is updated by this add; N, Z and C keep the compare's values.
            ctx.V = ((int)(et ^ ev) & (int)(eu ^ ev)) < 0;
            ctx.R0 = ev;
            ctx.R0 = ctx.R0 + 34023324u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
            // The shift left and the arithmetic shift right by 16 sign-extend the entry, so an
            // offset can be negative.
            ctx.R0 = ctx.R0 << 16;
            uint ew = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = ew;
            // The target is 34023332 plus the offset, so an entry of 10 gives 34023342, which is
            // L0.
            uint ex = 34023332u + ctx.R0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ex, true);
            uint ey = ex & 0xFFFFFFFEu;
            // Only six targets are accepted, sorted at 34023376 into two switches. Any other
            // address throws SwitchError with the routine name, the block address and the computed
            // target.
            if (ey <= 34023376u)
            {
                switch (ey)
                {
                    case 34023342u:
                    goto L0;
                    case 34023372u:
                    goto L4;
                    case 34023376u:
                    goto L5;
                }
            }
            else
            {
                switch (ey)
                {
                    case 34023436u:
                    goto L9;
                    case 34023452u:
                    goto L11;
                    case 34023494u:
                    goto L15;
                }
            }
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207278C", 34023328u, ex);
        // Calls FUN_0202A384 with R0 = 1. R14 is set to the return point 34023348 with bit 0 set,
        // and PushActiveCall and PopActiveCall bracket the call with that same address.
        L0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023328u, 3, true);
            uint ez = 1u;
            ctx.N = (int)ez < 0;
            ctx.Z = ez == 0u;
            ctx.R0 = ez;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33727364u, true);
            ctx.R14 = 34023349u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023348u);
            Funcs.FUN_0202A384(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is still in progress and TryResumeAt does not take this return point,
            // the routine returns at once and leaves its frame on the stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023348u))
            {
                return;
            }
        // A zero result from FUN_0202A384 branches to L3 and advances the state. Any other result
        // makes one indirect call and returns 1 with the state unchanged.
        L1:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023328u, 2, true);
            uint fa = ctx.R0;
            uint fb = 0u;
            uint fc = fa - fb;
            ctx.N = (int)fc < 0;
            ctx.Z = fc == 0u;
            ctx.C = fa >= fb;
            ctx.V = ((int)(fa ^ fb) & (int)(fa ^ fc)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023364u, true);
                goto L3;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023328u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 1, true);
            // Follows the word at R4+24 to an object, then its word at +24 to a second object.
            // That object's first word points to a table, and the entry at +64 is called with the
            // second object in R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 24u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 64u);
            uint fd = ctx.R1;
            ctx.R14 = 34023363u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fd, (fd & 1u) != 0u);
            ctx.R14 = 34023363u;
            // LookupFunc turns the loaded address into a callable routine; bit 0 of that address
            // is also passed to JumpCycles.
            LibRecomp.ARM9.Recomp.LookupFunc(fd)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023362u))
            {
                return;
            }
        L2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023524u, true);
            goto L18;
        // Shared step ending: starts a new block, services due events, then stores state + 1 back
        // at offset 48 as a 16-bit value and returns 1 through L18.
        L3:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34023364u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34023364u);
            }
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 48u);
            uint fe = ctx.R0;
            uint ff = 1u;
            uint fg = fe + ff;
            ctx.C = fg < fe;
            ctx.V = ((int)(fe ^ fg) & (int)(ff ^ fg)) < 0;
            ctx.R0 = fg;
            Memory.Write16(ctx.R4 + 48u, (ushort)ctx.R0);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023524u, true);
            goto L18;
        // R1 still holds the state loaded at entry, so this stores state + 1 and falls through.
        // The path then runs to L8, which jumps to L3 and adds one more, so state s leaves as s +
        // 2.
        L4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 2, true);
            ctx.R0 = ctx.R1 + 1u;
            Memory.Write16(ctx.R4 + 48u, (ushort)ctx.R0);
        // Calls FUN_0200FD20 with the address of the area at R4 + 52. Its R0 result is kept in R6
        // at L6.
        L5:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 4, true);
            ctx.R0 = ctx.R4;
            uint fh = ctx.R0;
            uint fi = 52u;
            uint fj = fh + fi;
            ctx.N = (int)fj < 0;
            ctx.Z = fj == 0u;
            ctx.C = fj < fh;
            ctx.V = ((int)(fh ^ fj) & (int)(fi ^ fj)) < 0;
            ctx.R0 = fj;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 34023385u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023384u);
            Funcs.FUN_0200FD20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023384u))
            {
                return;
            }
        // R5 = R4 + 52 and R6 = the value returned by FUN_0200FD20. FUN_0200FD34 gets R5 + R6 in
        // R0 and, in R1, the literal 34611360, charged as a word read from 34023528.
        L6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023360u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023392u, 3, true);
            ctx.R5 = ctx.R4;
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R5 + 52u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34023528u);
            ctx.R1 = 34611360u;
            uint fk = ctx.R5;
            uint fl = ctx.R6;
            uint fm = fk + fl;
            ctx.N = (int)fm < 0;
            ctx.Z = fm == 0u;
            ctx.C = fm < fk;
            ctx.V = ((int)(fk ^ fm) & (int)(fl ^ fm)) < 0;
            ctx.R0 = fm;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34023399u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023398u);
            Funcs.FUN_0200FD34(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023398u))
            {
                return;
            }
        // Passes four arguments in registers and three on the stack. The word at R4+44 and two
        // zeros go to R13, R13+4 and R13+8, over the saved R1–R3 slots. R0–R3 carry R4 + 52, the
        // words at R4+36 and R4+40, and 1.
        L7:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023392u, 12, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44u);
            // R7 = 0 serves both as the two zero stack words and as the byte that L8 writes.
            ctx.R7 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R7);
            Memory.Write32(ctx.R13 + 8u, ctx.R7);
            ctx.R0 = ctx.R4;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
            uint fn = ctx.R0;
            uint fo = 52u;
            uint fp = fn + fo;
            ctx.C = fp < fn;
            ctx.V = ((int)(fn ^ fp) & (int)(fo ^ fp)) < 0;
            ctx.R0 = fp;
            uint fq = 1u;
            ctx.N = (int)fq < 0;
            ctx.Z = fq == 0u;
            ctx.R3 = fq;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33746632u, true);
            ctx.R14 = 34023423u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023422u);
            Funcs.FUN_0202EEC8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023422u))
            {
                return;
            }
        // Stores the pointer returned by FUN_0202EEC8 at R4+28, where L9 and L11 read it back.
        // Then it clears bit 4 of the halfword at offset 10 of that pointer: with mask 65519,
        // 0x0013 becomes 0x0003.
        L8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023392u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023424u, 6, true);
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 10u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34023532u);
            ctx.R1 = 65519u;
            ctx.R1 = ctx.R1 & ctx.R2;
            Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            // Writes the zero byte in R7 at R4 + 52 + R6. This step depends on R5, R6 and R7
            // keeping their values across the three calls since L6.
            Memory.Write8(ctx.R5 + ctx.R6, (byte)ctx.R7);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023364u, true);
            goto L3;
        // Calls FUN_0202F494 with the pointer saved at R4+28 and R1 = 2 << 10 = 2048. The shift
        // takes its carry from bit 22 of the old R1, which is 0 here.
        L9:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023424u, 5, true);
            ctx.R1 = 2u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28u);
            uint fr = ctx.R1 << 10;
            ctx.N = (int)fr < 0;
            ctx.Z = fr == 0u;
            ctx.C = (ctx.R1 & 4194304u) != 0u;
            ctx.R1 = fr;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33748116u, true);
            ctx.R14 = 34023447u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023446u);
            Funcs.FUN_0202F494(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023446u))
            {
                return;
            }
        // A zero result keeps the state and returns 1 through L18; any other result advances the
        // state through L3.
        L10:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023424u, 2, true);
            uint fs = ctx.R0;
            uint ft = 0u;
            uint fu = fs - ft;
            ctx.Z = fu == 0u;
            ctx.C = fs >= ft;
            ctx.V = ((int)(fs ^ ft) & (int)(fs ^ fu)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023524u, true);
                goto L18;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023424u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023364u, true);
            goto L3;
        // Calls the entry at offset 12 of the table named by the first word of the object at
        // R4+24. The arguments are that object, the pointer at R4+28, 0, and R4 + 52.
        L11:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023424u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023456u, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R3 = ctx.R4;
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28u);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
            ctx.R2 = 0u;
            uint fv = ctx.R3;
            uint fw = 52u;
            uint fx = fv + fw;
            ctx.N = (int)fx < 0;
            ctx.Z = fx == 0u;
            ctx.C = fx < fv;
            ctx.V = ((int)(fv ^ fx) & (int)(fw ^ fx)) < 0;
            ctx.R3 = fx;
            uint fy = ctx.R5;
            ctx.R14 = 34023469u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(fy, (fy & 1u) != 0u);
            ctx.R14 = 34023469u;
            LibRecomp.ARM9.Recomp.LookupFunc(fy)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023468u))
            {
                return;
            }
        // Writes halfword 1 at offset 70 of the object at R4+24. The object pointer is then loaded
        // again because the add replaced R0, and FUN_02071B6C is called with it.
        L12:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023456u, 7, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R1 = 1u;
            uint fz = ctx.R0;
            uint ga = 70u;
            uint gb = fz + ga;
            ctx.N = (int)gb < 0;
            ctx.Z = gb == 0u;
            ctx.C = gb < fz;
            ctx.V = ((int)(fz ^ gb) & (int)(ga ^ gb)) < 0;
            ctx.R0 = gb;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34020204u, true);
            ctx.R14 = 34023483u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34023482u);
            Funcs.FUN_02071B6C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023482u))
            {
                return;
            }
        // Calls the table entry at offset 20 for the same object with R1 = 1; after it, L14
        // advances the state through L3.
        L13:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023456u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            uint gc = 1u;
            ctx.N = (int)gc < 0;
            ctx.Z = gc == 0u;
            ctx.R1 = gc;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 20u);
            uint gd = ctx.R2;
            ctx.R14 = 34023493u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(gd, (gd & 1u) != 0u);
            ctx.R14 = 34023493u;
            LibRecomp.ARM9.Recomp.LookupFunc(gd)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34023492u))
            {
                return;
            }
        L14:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023364u, true);
            goto L3;
        // Tests bits 0 and 1 of the word at offset 28 of the object at R4+24, moving each one to
        // bit 31 and back. R0 ends as 1 only when both bits are set, as in 3 or 7, and as 0 for
        // values such as 1 or 2.
        L15:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 28u);
            ctx.R1 = ctx.R0 << 31;
            uint gh = ctx.R1 >> 31;
            ctx.Z = gh == 0u;
            ctx.R1 = gh;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 3, true);
                ctx.R0 = ctx.R0 << 30;
                uint gi = ctx.R0 >> 31;
                ctx.Z = gi == 0u;
                ctx.R0 = gi;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 2, true);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023516u, true);
                    goto L17;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023514u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023514u, true);
            }
        L16:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 1, true);
            ctx.R0 = 0u;
        // With R0 = 0 the routine leaves through L18 and returns 1. With R0 = 1 it returns 0 here.
        // The state is left unchanged either way.
        L17:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34023488u, 2, true);
            uint gj = ctx.R0;
            uint gk = 0u;
            uint gl = gj - gk;
            ctx.Z = gl == 0u;
            ctx.C = gj >= gk;
            ctx.V = ((int)(gj ^ gk) & (int)(gj ^ gl)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34023524u, true);
                goto L18;
            }
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34023520u, 2, true);
            uint gm = 0u;
            ctx.N = (int)gm < 0;
            ctx.Z = gm == 0u;
            ctx.R0 = gm;
            // Pops eight words from R13: seven go back into R1–R7 and the last becomes the next
            // program counter. R13 then rises by 32, undoing the prologue.
            uint gn = ctx.R13;
            uint go = gn;
            ctx.R1 = Memory.Read32(go);
            ctx.R2 = Memory.Read32(go + 4u);
            ctx.R3 = Memory.Read32(go + 8u);
            ctx.R4 = Memory.Read32(go + 12u);
            ctx.R5 = Memory.Read32(go + 16u);
            ctx.R6 = Memory.Read32(go + 20u);
            ctx.R7 = Memory.Read32(go + 24u);
            uint gp = Memory.Read32(go + 28u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(go, 8, false);
            ctx.R13 = gn + 32u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(gp, (gp & 1u) != 0u);
            // When the popped address equals the entry's return address, this is a plain return.
            // The CPSR Thumb bit is taken from bit 0 of the popped return address.
            if ((gp & 0xFFFFFFFEu) == @as)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((gp & 1u) << 5), 0xFF);
                return;
            }
            // A popped address that points back into this routine continues at the matching label,
            // using the same label set as the pending-resume checks except L1, L6, L7, L8, L10 and
            // L13.
            ey = gp & 0xFFFFFFFEu;
            if (ey <= 34023436u)
            {
                switch (ey)
                {
                    case 34023342u:
                    goto L0;
                    case 34023362u:
                    goto L2;
                    case 34023364u:
                    goto L3;
                    case 34023372u:
                    goto L4;
                    case 34023376u:
                    goto L5;
                    case 34023436u:
                    goto L9;
                }
            }
            else
            {
                if (ey <= 34023492u)
                {
                    switch (ey)
                    {
                        case 34023452u:
                        goto L11;
                        case 34023468u:
                        goto L12;
                        case 34023492u:
                        goto L14;
                    }
                }
                else
                {
                    if (ey <= 34023514u)
                    {
                        switch (ey)
                        {
                            case 34023494u:
                            goto L15;
                            case 34023514u:
                            goto L16;
                        }
                    }
                    else
                    {
                        switch (ey)
                        {
                            case 34023516u:
                            goto L17;
                            case 34023524u:
                            goto L18;
                        }
                    }
                }
            }
            // Addresses from 34023310 to 34023535 lie inside this routine, so one that matches no
            // label throws JumpError. Lower addresses wrap in the unsigned subtraction, as
            // 34023300 gives 4294967286, and fail the test.
            if ((gp & 0xFFFFFFFEu) - 34023310u < 226u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207278C", 34023522u, gp);
            }
            // For an address outside the routine, R14 is captured before IndirectJump runs the
            // popped address. TailJump then gets it along with the entry return address, and the
            // Thumb bit in CPSR is set from bit 0 of the popped address.
            uint gq = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, gp);
            LibRecomp.ARM9.Recomp.TailJump(ctx, gq, @as);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((gp & 1u) << 5), 0xFF);
            return;
        // Common exit that sets R0 = 1 and pops the same eight words as the other exit. It
        // dispatches the popped address the same way; only the address passed to JumpError
        // differs.
        L18:
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34023520u, 2, true);
            uint gr = 1u;
            ctx.N = (int)gr < 0;
            ctx.Z = gr == 0u;
            ctx.R0 = gr;
            uint gs = ctx.R13;
            uint gt = gs;
            ctx.R1 = Memory.Read32(gt);
            ctx.R2 = Memory.Read32(gt + 4u);
            ctx.R3 = Memory.Read32(gt + 8u);
            ctx.R4 = Memory.Read32(gt + 12u);
            ctx.R5 = Memory.Read32(gt + 16u);
            ctx.R6 = Memory.Read32(gt + 20u);
            ctx.R7 = Memory.Read32(gt + 24u);
            uint gu = Memory.Read32(gt + 28u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(gt, 8, false);
            ctx.R13 = gs + 32u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(gu, (gu & 1u) != 0u);
            // Bit 5 of CPSR, mask 0x20, is replaced by bit 0 of the popped address before the
            // plain return.
            if ((gu & 0xFFFFFFFEu) == @as)
            {
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((gu & 1u) << 5), 0xFF);
                return;
            }
            ey = gu & 0xFFFFFFFEu;
            if (ey <= 34023436u)
            {
                switch (ey)
                {
                    case 34023342u:
                    goto L0;
                    case 34023362u:
                    goto L2;
                    case 34023364u:
                    goto L3;
                    case 34023372u:
                    goto L4;
                    case 34023376u:
                    goto L5;
                    case 34023436u:
                    goto L9;
                }
            }
            else
            {
                if (ey <= 34023492u)
                {
                    switch (ey)
                    {
                        case 34023452u:
                        goto L11;
                        case 34023468u:
                        goto L12;
                        case 34023492u:
                        goto L14;
                    }
                }
                else
                {
                    if (ey <= 34023514u)
                    {
                        switch (ey)
                        {
                            case 34023494u:
                            goto L15;
                            case 34023514u:
                            goto L16;
                        }
                    }
                    else
                    {
                        switch (ey)
                        {
                            case 34023516u:
                            goto L17;
                            case 34023524u:
                            goto L18;
                        }
                    }
                }
            }
            // Same range check as the other exit: an address inside the routine that is not a
            // label throws JumpError.
            if ((gu & 0xFFFFFFFEu) - 34023310u < 226u)
            {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207278C", 34023526u, gu);
            }
            // R14 is read before IndirectJump runs, so TailJump receives the value it had when the
            // exit popped its frame.
            uint gv = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, gu);
            LibRecomp.ARM9.Recomp.TailJump(ctx, gv, @as);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((gu & 1u) << 5), 0xFF);
            }
        }
    }
}
