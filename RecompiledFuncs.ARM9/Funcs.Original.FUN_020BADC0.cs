/*
 * Runs a fixed series of calls on one object, carrying out ARM Thumb code through the context
 * registers, the emulated memory and a shared cycle counter. The object arrives in R0 and stays in
 * R5. Its word at offset 0xc points to a table of halfwords, and the table's entries supply
 * arguments and choose branches for many of the calls. A first part runs only when a check returns
 * nonzero. Three counted loops then follow, over 20 to 28, 11 to 19 and 2 to 10; each passes the
 * object and the counter to one function and hands that function's result on to another. Every
 * call is bracketed by active-call bookkeeping, so an unwinding run can leave and later re-enter
 * at the matching label, and the epilogue pops the return address from the emulated stack and
 * follows it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 holds the object pointer and R14 the return address; no register result is
        /// set for the caller beyond what the last callee leaves in R0 to R2.
        /// </summary>
        public static void FUN_020BADC0(RecompContext ctx) // 0x020badc0
        {
            uint target;
            Recomp.NoteEntry(0x020badc0);
            // Bit 0 of a return address marks Thumb state, so it is cleared here to match the
            // popped address, which is masked the same way before the two are compared in the
            // epilogue.
            var savedReturn = ctx.R14 & ~1u;
            // A pending resume enters at the first listed label that TakePendingResume accepts,
            // skipping the prologue, so the frame already on the emulated stack is used as it
            // stands.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020badd2)) goto resume_20badd2;
                if (Recomp.TakePendingResume(0x020badda)) goto resume_20badda;
                if (Recomp.TakePendingResume(0x020badee)) goto resume_20badee;
                if (Recomp.TakePendingResume(0x020badf2)) goto resume_20badf2;
                if (Recomp.TakePendingResume(0x020bae08)) goto resume_20bae08;
                if (Recomp.TakePendingResume(0x020bae16)) goto resume_20bae16;
                if (Recomp.TakePendingResume(0x020bae2e)) goto resume_20bae2e;
                if (Recomp.TakePendingResume(0x020bae36)) goto resume_20bae36;
                if (Recomp.TakePendingResume(0x020bae3c)) goto resume_20bae3c;
                if (Recomp.TakePendingResume(0x020bae40)) goto resume_20bae40;
                if (Recomp.TakePendingResume(0x020bae48)) goto resume_20bae48;
                if (Recomp.TakePendingResume(0x020bae60)) goto resume_20bae60;
                if (Recomp.TakePendingResume(0x020bae66)) goto resume_20bae66;
                if (Recomp.TakePendingResume(0x020bae6a)) goto resume_20bae6a;
                if (Recomp.TakePendingResume(0x020bae6e)) goto resume_20bae6e;
                if (Recomp.TakePendingResume(0x020bae72)) goto resume_20bae72;
                if (Recomp.TakePendingResume(0x020bae80)) goto resume_20bae80;
                if (Recomp.TakePendingResume(0x020bae88)) goto resume_20bae88;
                if (Recomp.TakePendingResume(0x020bae90)) goto resume_20bae90;
                if (Recomp.TakePendingResume(0x020bae98)) goto resume_20bae98;
                if (Recomp.TakePendingResume(0x020bae9a)) goto resume_20bae9a;
                if (Recomp.TakePendingResume(0x020baea6)) goto resume_20baea6;
                if (Recomp.TakePendingResume(0x020baeba)) goto resume_20baeba;
                if (Recomp.TakePendingResume(0x020baec0)) goto resume_20baec0;
                if (Recomp.TakePendingResume(0x020baed0)) goto resume_20baed0;
                if (Recomp.TakePendingResume(0x020baed6)) goto resume_20baed6;
                if (Recomp.TakePendingResume(0x020baed8)) goto resume_20baed8;
                if (Recomp.TakePendingResume(0x020baedc)) goto resume_20baedc;
                if (Recomp.TakePendingResume(0x020baee6)) goto resume_20baee6;
                if (Recomp.TakePendingResume(0x020baeee)) goto resume_20baeee;
                if (Recomp.TakePendingResume(0x020baefa)) goto resume_20baefa;
                if (Recomp.TakePendingResume(0x020baf06)) goto resume_20baf06;
            }

            // Each block charges its fetch cycles to the shared counter, and events are serviced
            // once the counter reaches NextEvent; the same check repeats at every loop head.
            Cycles += CPUTiming.FetchCycles(0x020badc0, 9, true);
            Recomp.NoteBlock(ctx, 0x020badc0);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020badc0);
            { var sp = ctx.R13; var addr = sp - 24; Memory.Write32(addr, ctx.R3); Memory.Write32(addr + 4, ctx.R4); Memory.Write32(addr + 8, ctx.R5); Memory.Write32(addr + 12, ctx.R6); Memory.Write32(addr + 16, ctx.R7); Memory.Write32(addr + 20, ctx.R14); Cycles -= CPUTiming.SequentialSaving(addr, 6, true); ctx.R13 = sp - 24; }
            // The register push above already lowered R13 by 24; this second drop makes a 24-byte
            // local area: [sp] and [sp+4] carry stack arguments for the two calls at 0x0205xxxx,
            // and sp+8 is a buffer passed to two calls in the second loop.
            ctx.R13 = ctx.R13 - 24;
            // R5 keeps the object because R0 to R3 are argument and scratch registers that every
            // callee may overwrite.
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            // R4 becomes this first table halfword minus one, with C and V set from that
            // subtraction; a halfword of 0 gives R4 = 0xFFFFFFFF, which is -1 as a signed value.
            ctx.R1 = Loads.Halfword(ctx.R1);
            { var t=ctx.R1;var b_=1u;var r=t-b_;ctx.C = t>=b_;ctx.V = (int)((t ^ b_) & (t ^ r)) < 0;ctx.R4 = r; }
            // Only N and Z are cleared here; C and V keep the values from the subtraction.
            ctx.N = false; ctx.Z = false; ctx.R1 = 1;
            Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020badd3;
            Recomp.PushActiveCall(0x020badd2);
            // Called with the object and the constant 1; its result in R0 is passed unchanged as
            // the first argument of the next call.
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            // While unwinding, a call that cannot resume here leaves at once, without running the
            // epilogue or restoring the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020badd2)) return;

            resume_20badd2:;
            Cycles += CPUTiming.FetchCycles(0x020badc0, 4, true);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the low half of
            // R4; for example R4 = 0x8000 gives R1 = 0xFFFF8000, that is -32768.
            ctx.R1 = ctx.R4 << 16;
            { var r=(uint)((int)ctx.R1 >> 16);ctx.N=(int)r<0;ctx.Z=r==0;ctx.C=(ctx.R1 & 0x8000u)!=0;ctx.R1 = r; }
            Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020baddb;
            Recomp.PushActiveCall(0x020badda);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020badda)) return;

            resume_20badda:;
            Cycles += CPUTiming.FetchCycles(0x020badc0, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A zero result jumps straight to the loops, bypassing the R6 lookup, both 0x0205xxxx
            // calls, FUN_020CF678 and the indirect call.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020bae3c, true); goto resume_20bae3c; }
            Cycles += CPUTiming.FetchCycles(0x020badc0, 1, true) + CPUTiming.FetchCycles(0x020bade0, 3, true);
            ctx.R0 = ctx.R4;
            // The index is R4 + 56, compared as a signed value with 69, and N equal to V means
            // signed greater than or equal.
            ctx.R0 = ctx.R0 + 56;
            { var t=ctx.R0;var b_=69u;var r=t-b_;ctx.N=(int)r<0;ctx.C=t>=b_;ctx.V=(int)((t^b_)&(t^r))<0; }
            if (ctx.N == ctx.V) { Cycles += CPUTiming.JumpCycles(0x020badee, true); goto resume_20badee; }
            Cycles += CPUTiming.FetchCycles(0x020bade0, 4, true);
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = ctx.R0 << 2;
            Cycles += CPUTiming.ReadWordCycles(0x020baf0c);
            ctx.R0 = 0x021032cc;
            // R6 takes word R4 + 56 of the table at 0x021032cc; for example, a first halfword of 5
            // gives R4 = 4, index 60, and address 0x021033BC.
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x020badf2, true);
            goto resume_20badf2;

            resume_20badee:;
            Cycles += CPUTiming.FetchCycles(0x020bade0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x020baf10);
            ctx.R0 = 0x021033cc;
            // 0x021033cc + 0x14 equals 0x021032cc + 0x114, which is word 69 of the same table, so
            // any index of 69 or more reads word 69; a first halfword of 20 gives index 75 and
            // therefore lands here.
            ctx.R6 = Loads.Word(ctx.R0 + 0x14);

            resume_20badf2:;
            Cycles += CPUTiming.FetchCycles(0x020bade0, 7, true) + CPUTiming.FetchCycles(0x020bae00, 4, true);
            // Sets the fifth and sixth arguments, 0x10 at [sp] and 0 at [sp+4], for the first
            // call; the call uses R0 from base + 0x48, then 0x46, 9 and 0x50.
            ctx.R0 = 0x10;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            Cycles += CPUTiming.ReadWordCycles(0x020baf14);
            ctx.R7 = 0x02121cf4;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // R7 keeps the base 0x02121cf4 across the call so its word at +0x48 can be reloaded
            // afterwards, because the call overwrites R0.
            ctx.R0 = Loads.Word(ctx.R7 + 0x48);
            ctx.R1 = 0x46;
            ctx.R2 = 9;
            ctx.N = false; ctx.Z = false; ctx.R3 = 0x50;
            Cycles += CPUTiming.JumpCycles(0x0205221c, true);
            ctx.R14 = 0x020bae09;
            Recomp.PushActiveCall(0x020bae08);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae08)) return;

            resume_20bae08:;
            Cycles += CPUTiming.FetchCycles(0x020bae00, 7, true);
            // The second call receives R6 at [sp] in place of 0x10, while [sp+4] keeps whatever is
            // there after the first call.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R7 + 0x48);
            ctx.R1 = 0x46;
            ctx.R2 = 9;
            ctx.N = false; ctx.Z = false; ctx.R3 = 1;
            Cycles += CPUTiming.JumpCycles(0x02052030, true);
            ctx.R14 = 0x020bae17;
            Recomp.PushActiveCall(0x020bae16);
            Funcs.FUN_02052030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae16)) return;

            resume_20bae16:;
            Cycles += CPUTiming.FetchCycles(0x020bae00, 5, true) + CPUTiming.FetchCycles(0x020bae20, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x020baf18);
            // R0 follows two pointers: first the word stored at 0x02273c20, then the word at that
            // value plus 0x84.
            ctx.R0 = 0x02273c20;
            ctx.R2 = 0x1e;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R3 = ctx.R4 << 8;
            ctx.R0 = ctx.R0 + 0x84;
            ctx.R2 = ctx.R2 << 4;
            { var t=ctx.R3;var b_=ctx.R2;var r=t+b_;ctx.C = r < t;ctx.V = (int)((t ^ r) & (b_ ^ r)) < 0;ctx.R2 = r; }
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 0xe0;
            ctx.N = false; ctx.Z = false; ctx.R3 = 0x10;
            Cycles += CPUTiming.JumpCycles(0x020cf678, true);
            ctx.R14 = 0x020bae2f;
            Recomp.PushActiveCall(0x020bae2e);
            Funcs.FUN_020CF678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae2e)) return;

            resume_20bae2e:;
            Cycles += CPUTiming.FetchCycles(0x020bae20, 4, true);
            // Fetches from the object again with id 1; the result's first word points to a table,
            // and slot 8 of that table is called with the result in R0.
            ctx.C = false; ctx.V = false; ctx.R0 = ctx.R5;
            ctx.N = false; ctx.Z = false; ctx.R1 = 1;
            Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020bae37;
            Recomp.PushActiveCall(0x020bae36);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae36)) return;

            resume_20bae36:;
            Cycles += CPUTiming.FetchCycles(0x020bae20, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            {
                // The target comes from memory, so its bit 0 decides the Thumb cycle timing, and
                // LookupFunc resolves it to the method to run.
                target = ctx.R1;
                ctx.R14 = 0x020bae3d;
                Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = 0x020bae3d;
                Recomp.LookupFunc(target).Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae3c)) return;

            resume_20bae3c:;
            Cycles += CPUTiming.FetchCycles(0x020bae20, 2, true);
            // The first loop runs with R4 from 20; R7 is reused as the constant 1 given to
            // FUN_020D051C, which replaces the earlier base pointer.
            ctx.R4 = 0x14;
            ctx.R7 = 1;

            resume_20bae40:;
            Cycles += CPUTiming.FetchCycles(0x020bae40, 4, true);
            Recomp.NoteBlock(ctx, 0x020bae40);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020bae40);
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = false; ctx.V = false; ctx.R1 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020bae49;
            Recomp.PushActiveCall(0x020bae48);
            // Called with the object and id R4; the result goes to FUN_020D04F4 in R0 and is kept
            // in R6 for FUN_020D051C.
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae48)) return;

            resume_20bae48:;
            Cycles += CPUTiming.FetchCycles(0x020bae40, 10, true);
            ctx.R2 = ctx.R4;
            // Entry i = R4 - 20 selects a flag halfword at table + 0x14 + 2i and a value halfword
            // at table + 0x26 + 2i; for example R4 = 23 gives +0x1a and +0x2c.
            ctx.R2 = ctx.R2 - 20;
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R2 = ctx.R2 << 1;
            ctx.R2 = ctx.R1 + ctx.R2;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x14);
            ctx.R6 = ctx.R0;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = true; ctx.V = false;
            // This load comes after the flags were set, so the branch below still tests the flag
            // halfword at +0x14 + 2i and not this value.
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x26);
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020bae66, true); goto resume_20bae66; }
            Cycles += CPUTiming.FetchCycles(0x020bae40, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020bae61;
            Recomp.PushActiveCall(0x020bae60);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae60)) return;

            resume_20bae60:;
            Cycles += CPUTiming.FetchCycles(0x020bae60, 3, true);
            ctx.R0 = ctx.R6;
            // A nonzero flag passes 1 to FUN_020D051C; the zero path below passes 0. Both paths
            // first call FUN_020D04F4 with the same value halfword.
            ctx.N = (int)ctx.R7 < 0; ctx.Z = ctx.R7 == 0; ctx.C = false; ctx.V = false; ctx.R1 = ctx.R7;
            Cycles += CPUTiming.JumpCycles(0x020bae6e, true);
            goto resume_20bae6e;

            resume_20bae66:;
            Cycles += CPUTiming.FetchCycles(0x020bae60, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020bae6b;
            Recomp.PushActiveCall(0x020bae6a);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae6a)) return;

            resume_20bae6a:;
            Cycles += CPUTiming.FetchCycles(0x020bae60, 2, true);
            ctx.C = false; ctx.V = false; ctx.R0 = ctx.R6;
            ctx.N = false; ctx.Z = true; ctx.R1 = 0;

            resume_20bae6e:;
            Cycles += CPUTiming.FetchCycles(0x020bae60, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020bae73;
            Recomp.PushActiveCall(0x020bae72);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae72)) return;

            resume_20bae72:;
            Cycles += CPUTiming.FetchCycles(0x020bae60, 3, true);
            ctx.R4 = ctx.R4 + 1;
            { var t=ctx.R4;var b_=28u;var r=t-b_;ctx.N=(int)r<0;ctx.Z=r==0;ctx.V=(int)((t^b_)&(t^r))<0; }
            // Z set, or N differing from V, means signed less than or equal, so the loop covers 20
            // to 28, nine passes, and exits with R4 = 29.
            if (ctx.Z || (ctx.N != ctx.V)) { Cycles += CPUTiming.JumpCycles(0x020bae40, true); goto resume_20bae40; }
            Cycles += CPUTiming.FetchCycles(0x020bae60, 4, true);
            ctx.C = false; ctx.V = false; ctx.R0 = ctx.R5;
            // Ids 29 and 30 continue the same pattern without a flag: 29 uses the halfword at
            // +0x38 and 30 uses +0x3a, which equal 0x26 + 2*9 and 0x26 + 2*10.
            ctx.N = false; ctx.Z = false; ctx.R1 = 0x1d;
            Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020bae81;
            Recomp.PushActiveCall(0x020bae80);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae80)) return;

            resume_20bae80:;
            Cycles += CPUTiming.FetchCycles(0x020bae80, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x38);
            Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020bae89;
            Recomp.PushActiveCall(0x020bae88);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae88)) return;

            resume_20bae88:;
            Cycles += CPUTiming.FetchCycles(0x020bae80, 4, true);
            ctx.C = false; ctx.V = false; ctx.R0 = ctx.R5;
            ctx.N = false; ctx.Z = false; ctx.R1 = 0x1e;
            Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020bae91;
            Recomp.PushActiveCall(0x020bae90);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae90)) return;

            resume_20bae90:;
            Cycles += CPUTiming.FetchCycles(0x020bae80, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x3a);
            Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020bae99;
            Recomp.PushActiveCall(0x020bae98);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bae98)) return;

            resume_20bae98:;
            Cycles += CPUTiming.FetchCycles(0x020bae80, 1, true);
            // The second loop runs with R4 from 11 to 19, with R6 = R4 - 11 (0 to 8) as its entry
            // index.
            ctx.R4 = 0xb;

            resume_20bae9a:;
            Cycles += CPUTiming.FetchCycles(0x020bae80, 3, true) + CPUTiming.FetchCycles(0x020baea0, 3, true);
            Recomp.NoteBlock(ctx, 0x020bae9a);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020bae9a);
            ctx.R6 = ctx.R4;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            { var t=ctx.R6;var b_=11u;var r=t-b_;ctx.N=(int)r<0;ctx.Z=r==0;ctx.C=t>=b_;ctx.V=(int)((t^b_)&(t^r))<0;ctx.R6 = r; }
            Cycles += CPUTiming.JumpCycles(0x020d0924, true);
            ctx.R14 = 0x020baea7;
            Recomp.PushActiveCall(0x020baea6);
            // Called with the object and id R4; the result is kept in R7 because R0 is overwritten
            // by the buffer calls on the nonzero path.
            Funcs.FUN_020D0924(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baea6)) return;

            resume_20baea6:;
            Cycles += CPUTiming.FetchCycles(0x020baea0, 7, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R6 = ctx.R6 << 1;
            ctx.R1 = ctx.R1 + ctx.R6;
            // This reads the same nine flag halfwords, +0x14 to +0x24, that the first loop used;
            // for example R4 = 14 gives R6 = 12 after doubling and the offset +0x1a.
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            ctx.R7 = ctx.R0;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = true; ctx.V = false;
            // When the flag is zero, FUN_020D0004 runs with R1 = 0 and with R0 still holding the
            // result of FUN_020D0924.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020baed6, true); goto resume_20baed6; }
            Cycles += CPUTiming.FetchCycles(0x020baea0, 3, true);
            // The same stack buffer at sp+8 goes to both calls in turn; the second call's result
            // becomes the third argument of FUN_020CFEEC.
            ctx.R0 = ctx.R13 + 8;
            Cycles += CPUTiming.JumpCycles(0x02035ae4, true);
            ctx.R14 = 0x020baebb;
            Recomp.PushActiveCall(0x020baeba);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baeba)) return;

            resume_20baeba:;
            Cycles += CPUTiming.FetchCycles(0x020baea0, 3, true);
            ctx.R0 = ctx.R13 + 8;
            Cycles += CPUTiming.JumpCycles(0x020750a0, true);
            ctx.R14 = 0x020baec1;
            Recomp.PushActiveCall(0x020baec0);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baec0)) return;

            resume_20baec0:;
            Cycles += CPUTiming.FetchCycles(0x020baec0, 8, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1 + ctx.R6;
            ctx.R1 = 0x14;
            // Reads the same flag halfword again, this time sign-extended, through the freshly
            // reloaded table pointer, because R1 to R3 were overwritten by the calls.
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            ctx.N = (int)ctx.R7 < 0; ctx.Z = ctx.R7 == 0; ctx.C = false; ctx.V = false; ctx.R0 = ctx.R7;
            Cycles += CPUTiming.JumpCycles(0x020cfeec, true);
            ctx.R14 = 0x020baed1;
            Recomp.PushActiveCall(0x020baed0);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baed0)) return;

            resume_20baed0:;
            Cycles += CPUTiming.FetchCycles(0x020baec0, 3, true);
            // After the nonzero path, FUN_020D0004 runs with R1 = 1 on the saved result in R7.
            ctx.C = false; ctx.V = false; ctx.R0 = ctx.R7;
            ctx.N = false; ctx.Z = false; ctx.R1 = 1;
            Cycles += CPUTiming.JumpCycles(0x020baed8, true);
            goto resume_20baed8;

            resume_20baed6:;
            Cycles += CPUTiming.FetchCycles(0x020baec0, 1, true);
            ctx.N = false; ctx.Z = true; ctx.R1 = 0;

            resume_20baed8:;
            Cycles += CPUTiming.FetchCycles(0x020baec0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020d0004, true);
            ctx.R14 = 0x020baedd;
            Recomp.PushActiveCall(0x020baedc);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baedc)) return;

            resume_20baedc:;
            Cycles += CPUTiming.FetchCycles(0x020baec0, 2, true) + CPUTiming.FetchCycles(0x020baee0, 1, true);
            ctx.R4 = ctx.R4 + 1;
            { var t=ctx.R4;var b_=19u;var r=t-b_;ctx.N=(int)r<0;ctx.Z=r==0;ctx.V=(int)((t^b_)&(t^r))<0; }
            // Signed less than or equal to 19, so there are nine passes; the loop exits with R4 =
            // 20.
            if (ctx.Z || (ctx.N != ctx.V)) { Cycles += CPUTiming.JumpCycles(0x020bae9a, true); goto resume_20bae9a; }
            Cycles += CPUTiming.FetchCycles(0x020baee0, 2, true);
            ctx.R4 = 2;
            // R6 = -2 (0xFFFFFFFE) serves as a fixed byte offset in the third loop's halfword
            // reads.
            ctx.R6 = ctx.R4 - 4;

            resume_20baee6:;
            Cycles += CPUTiming.FetchCycles(0x020baee0, 4, true);
            Recomp.NoteBlock(ctx, 0x020baee6);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020baee6);
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0; ctx.C = false; ctx.V = false; ctx.R1 = ctx.R4;
            Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020baeef;
            Recomp.PushActiveCall(0x020baeee);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baeee)) return;

            resume_20baeee:;
            Cycles += CPUTiming.FetchCycles(0x020baee0, 6, true);
            ctx.R2 = Loads.Word(ctx.R5 + 0xc);
            ctx.R1 = ctx.R4 << 1;
            { var t=ctx.R2;var b_=ctx.R1;var r=t+b_;ctx.N=(int)r<0;ctx.Z=r==0;ctx.C = r < t;ctx.V = (int)((t ^ r) & (b_ ^ r)) < 0;ctx.R1 = r; }
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
            Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020baefb;
            Recomp.PushActiveCall(0x020baefa);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baefa)) return;

            resume_20baefa:;
            Cycles += CPUTiming.FetchCycles(0x020baee0, 3, true);
            ctx.R4 = ctx.R4 + 1;
            { var t=ctx.R4;var b_=10u;var r=t-b_;ctx.N=(int)r<0;ctx.Z=r==0;ctx.V=(int)((t^b_)&(t^r))<0; }
            // This loop covers 2 to 10 and then falls through to a last call that receives only
            // the object.
            if (ctx.Z || (ctx.N != ctx.V)) { Cycles += CPUTiming.JumpCycles(0x020baee6, true); goto resume_20baee6; }
            Cycles += CPUTiming.FetchCycles(0x020baf00, 3, true);
            ctx.N = (int)ctx.R5 < 0; ctx.Z = ctx.R5 == 0; ctx.C = false; ctx.V = false; ctx.R0 = ctx.R5;
            Cycles += CPUTiming.JumpCycles(0x020d093c, true);
            ctx.R14 = 0x020baf07;
            Recomp.PushActiveCall(0x020baf06);
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020baf06)) return;

            resume_20baf06:;
            Cycles += 1 + CPUTiming.FetchCycles(0x020baf00, 2, true);
            // Releases the 24-byte local area so that R13 points at the saved registers again.
            ctx.R13 = ctx.R13 + 24;
            {
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                // The saved return address is popped into target and not into R14, as a Thumb pop
                // into PC would do.
                target = Memory.Read32(addr + 20);
                Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24;
                Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // Only a popped address that differs from the entry LR is treated as a jump; an
                // equal address simply returns to the caller.
                if ((target & ~1u) != savedReturn) {
                    // Addresses that match a branch label in this method continue there, on the
                    // frame that has just been popped.
                    switch (target & ~1u) {
                        case 0x020badee: goto resume_20badee;
                        case 0x020badf2: goto resume_20badf2;
                        case 0x020bae3c: goto resume_20bae3c;
                        case 0x020bae40: goto resume_20bae40;
                        case 0x020bae66: goto resume_20bae66;
                        case 0x020bae6e: goto resume_20bae6e;
                        case 0x020bae9a: goto resume_20bae9a;
                        case 0x020baed6: goto resume_20baed6;
                        case 0x020baed8: goto resume_20baed8;
                        case 0x020baee6: goto resume_20baee6;
                    }
                    // Any other address from 0x020badc2 up to 0x020baf1b lies inside this method
                    // but has no label, so it raises a jump error.
                    if ((target & ~1u) - 0x020badc2u < 0x15au) throw Recomp.JumpError("FUN_020BADC0", 0x020baf08, target);
                    // An address outside the method is run through IndirectJump, and TailJump then
                    // settles the return using the current R14 and the entry return address.
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, lr, savedReturn);
                }
            }
            // Bit 0 of the target becomes CPSR bit 5, the Thumb state bit, so an odd target leaves
            // the CPU in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xff);
        }
    }
}
