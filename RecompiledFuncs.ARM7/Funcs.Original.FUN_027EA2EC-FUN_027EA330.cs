/*
 * Two routines each check that R0 holds a value from 1 to 255. Outside that range they return 5 in
 * R0; inside it they store R0's low 16 bits through a pointer read from a literal word and return
 * 0. FUN_027EA2EC stores at that pointer plus 0x3B8 and also writes R0 and a zero near an address
 * from a second literal, while FUN_027EA330 makes a single store at pointer plus 0x3B4. Both add
 * guest cycles to the shared Cycles counter and let due events run before any work. Both can be
 * entered at an inner label when a resume is pending, and both return through R14.
 */
using System;
using NTRModern.ARM7;
using LibRecomp;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027EA2EC(RecompContext ctx)
            {
                NoteEntry(0x027EA2ECu);
                // This is the caller's return address with the Thumb bit cleared. Each exit
                // compares R14 against it to tell a plain return from a jump elsewhere.
                uint after_return = (ctx.R14 &~ 1u);
                // A pending resume enters at one of the two inner labels instead of the top, which
                // skips the range checks and the event check.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EA2FCu)) goto L_027EA2FC;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EA304u)) goto L_027EA304;
                }
                Cycles += 8;
                NoteBlock(ctx, 0x027EA2ECu);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027EA2ECu);
                {uint lhs = ctx.R0;uint rhs = 1;ctx.N = (int)(lhs - rhs) < 0;ctx.Z = (lhs - rhs) == 0;ctx.C = lhs >= rhs;ctx.V = (int)((lhs ^ rhs) & (lhs ^ (lhs - rhs))) < 0;}
                if (!ctx.C) {Cycles += 22; goto L_027EA2FC;}
                Cycles += 8;
                {uint lhs = ctx.R0;uint rhs = 255;ctx.N = (int)(lhs - rhs) < 0;ctx.Z = (lhs - rhs) == 0;ctx.C = lhs >= rhs;ctx.V = (int)((lhs ^ rhs) & (lhs ^ (lhs - rhs))) < 0;}
                // After R0 - 255, C clear or Z set means R0 <= 255. For example, R0 = 0x10 goes to
                // the store, while R0 = 0x100 sets C, clears Z and falls through to return 5.
                if (!ctx.C || ctx.Z) {Cycles += 22; goto L_027EA304;}
            L_027EA2FC:;
                // R0 = 5 is the out-of-range result. If R14 differs from the entry return address,
                // the switch resumes an inner label, an address inside this routine that is not a
                // label throws, and any other address is followed as an indirect jump and then a
                // tail jump.
                Cycles += 8;
                ctx.R0 = 5u;
                {uint _t = ctx.R14;Cycles += JumpCycles(_t, (_t & 1u) != 0);if ((_t & ~1u) != after_return){switch (_t & ~1u){case 0x027EA2FCu: goto L_027EA2FC;case 0x027EA304u: goto L_027EA304; default: if ((_t & ~1u) - 0x027EA2EEu <= 0x39u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EA2EC", 0x027EA300u, _t); break;}
            {uint _t_h = ctx.R14;LibRecomp.ARM7.Recomp.IndirectJump(ctx, _t);LibRecomp.ARM7.Recomp.TailJump(ctx, _t_h, after_return);}}
                // Bit 5 of CPSR takes bit 0 of R14, so the caller resumes in Thumb or ARM state as
                // its return address says.
                ctx.WriteCPSR((ctx.CPSR &~ 0x20u) | ((((ctx.R14 & 1u) != 0) ? 1u : 0u) << 5), 0xFF);
            return;}
            L_027EA304:;
                while (true){
                // The cost of the whole store block is charged at once.
                Cycles += 84;
                ctx.R1 = Word(0x027EA328u);
                ctx.R2 = Word(0x027EA32Cu);
                // The literal holds the address of a pointer, which is loaded in a second step.
                // The store lands at that pointer plus 0x300 plus 0xB8.
                ctx.R1 = Word(ctx.R1);
                ctx.R1 = ctx.R1 + 0x300u;
                // Only the low 16 bits of R0 are written, so any value from 1 to 255 fits.
                Write16(ctx.R1 + 0xB8u, (ushort)ctx.R0);
                Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R0 = 0u;
                // R2 - 6 gets a zero halfword after R2 gets the value. R0 = 0 is also the success
                // result.
                Write16(ctx.R2 - 6, (ushort)ctx.R0);
                {uint _t = ctx.R14;Cycles += JumpCycles(_t, (_t & 1u) != 0);if ((_t & ~1u) != after_return){switch (_t & ~1u){case 0x027EA2FCu: goto L_027EA2FC;case 0x027EA304u: goto L_027EA304; default: if ((_t & ~1u) - 0x027EA2EEu <= 0x39u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EA2EC", 0x027EA324u, _t); break;}
            {uint _t_h = ctx.R14;LibRecomp.ARM7.Recomp.IndirectJump(ctx, _t);LibRecomp.ARM7.Recomp.TailJump(ctx, _t_h, after_return);}}
                ctx.WriteCPSR((ctx.CPSR &~ 0x20u) | ((((ctx.R14 & 1u) != 0) ? 1u : 0u) << 5), 0xFF);
                return;}
                }
            }
            public static void FUN_027EA330(RecompContext ctx)
            {
                NoteEntry(0x027EA330u);
                uint after_return = (ctx.R14 &~ 1u);
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EA340u)) goto L_027EA340;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EA348u)) goto L_027EA348;
                }
                Cycles += 8;
                NoteBlock(ctx, 0x027EA330u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027EA330u);
                {uint lhs = ctx.R0;uint rhs = 1;ctx.N = (int)(lhs - rhs) < 0;ctx.Z = (lhs - rhs) == 0;ctx.C = lhs >= rhs;ctx.V = (int)((lhs ^ rhs) & (lhs ^ (lhs - rhs))) < 0;}
                if (!ctx.C) {Cycles += 22; goto L_027EA340;}
                Cycles += 8;
                {uint lhs = ctx.R0;uint rhs = 255;ctx.N = (int)(lhs - rhs) < 0;ctx.Z = (lhs - rhs) == 0;ctx.C = lhs >= rhs;ctx.V = (int)((lhs ^ rhs) & (lhs ^ (lhs - rhs))) < 0;}
                if (!ctx.C || ctx.Z) {Cycles += 22; goto L_027EA348;}
            L_027EA340:;
                Cycles += 8;
                ctx.R0 = 5u;
                {uint _t = ctx.R14;Cycles += JumpCycles(_t, (_t & 1u) != 0);if ((_t & ~1u) != after_return){switch (_t & ~1u){case 0x027EA340u: goto L_027EA340;case 0x027EA348u: goto L_027EA348; default: if ((_t & ~1u) - 0x027EA332u <= 0x2Du) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EA330", 0x027EA344u, _t); break;}
            {uint _t_h = ctx.R14;LibRecomp.ARM7.Recomp.IndirectJump(ctx, _t);LibRecomp.ARM7.Recomp.TailJump(ctx, _t_h, after_return);}}
                ctx.WriteCPSR((ctx.CPSR &~ 0x20u) | ((((ctx.R14 & 1u) != 0) ? 1u : 0u) << 5), 0xFF);
            return;}
            L_027EA348:;
                while (true){
                Cycles += 42;
                ctx.R1 = Word(0x027EA360u);
                // This is the same two-step pointer load as in the first routine, with the store
                // at the pointer plus 0x3B4.
                ctx.R1 = Word(ctx.R1);
                ctx.R1 = ctx.R1 + 0x300u;
                Write16(ctx.R1 + 0xB4u, (ushort)ctx.R0);
                // Zero in R0 marks a successful store. The exit below handles R14 the same way as
                // the out-of-range path.
                ctx.R0 = 0u;
                {uint _t = ctx.R14;Cycles += JumpCycles(_t, (_t & 1u) != 0);if ((_t & ~1u) != after_return){switch (_t & ~1u){case 0x027EA340u: goto L_027EA340;case 0x027EA348u: goto L_027EA348; default: if ((_t & ~1u) - 0x027EA332u <= 0x2Du) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EA330", 0x027EA35Cu, _t); break;}
            {uint _t_h = ctx.R14;LibRecomp.ARM7.Recomp.IndirectJump(ctx, _t);LibRecomp.ARM7.Recomp.TailJump(ctx, _t_h, after_return);}}
                ctx.WriteCPSR((ctx.CPSR &~ 0x20u) | ((((ctx.R14 & 1u) != 0) ? 1u : 0u) << 5), 0xFF);
                return;}
                }
            }
        }
    }
}
