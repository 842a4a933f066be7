/*
 * Two guest routines run against a shared RecompContext, reading and writing guest memory and
 * charging their cost to Scheduler.Cycles. FUN_02064738 saves R3 and LR on the guest stack, then
 * branches on R0: if nonzero it clears the word at 0x0219C078+32, writes 0x100 to 0x0219CA2C+12
 * and calls FUN_020272A4 with the word at 0x0219C078+100 and 14; if zero it caps that same +32
 * word at 12. FUN_0206476C reports in R0 whether that +32 word is nonzero, returning 1 or 0. Both
 * return through a checked jump that either lands back inside the routine, throws for any other
 * address within it, or hands off to Recomp.IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02064738(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02064738);
                // The caller's return address is kept with its Thumb bit cleared, so later exits
                // can tell a plain return from a redirected one.
                uint __lr = ctx.R14 & ~1u;
                // When a resume is pending, control re-enters at the label whose address
                // TakePendingResume accepts and skips the entry work below.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02064754)) goto Label_02064754;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02064756)) goto Label_02064756;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x02064762)) goto Label_02064762;
              // The entry cost is charged before HandleEvents is checked, so an event due inside
              // this block runs first.
              Scheduler.Cycles += CPUTiming.FetchCycles(0x02064720, 3, true);
              Recomp.NoteBlock(ctx, 0x02064738);
              if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064738);
              {
                // R3 goes to SP-8 and LR to SP-4. Both pop sequences below read this same layout
                // back, so the order must match.
                uint _addr = ctx.R13;
                uint _base = _addr - 8;
                Memory.Write32(_base + 0, ctx.R3);
                Memory.Write32(_base + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2, true);
                ctx.R13 = _addr - 8;
              }
                {
                  // Only Z is read afterwards, by the branch that sends R0 == 0 to the capping
                  // path at Label_02064756.
                  uint _lhs = ctx.R0;
                  uint _rhs = 0 /* 0x0 */;
                  uint _r = _lhs - _rhs;
                  ctx.Z = _r == 0;
                  ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _r)) >> 31 != 0;
                }
                if (ctx.Z)
                {
                  Scheduler.Cycles += CPUTiming.JumpCycles(0x02064756, true);
                  goto Label_02064756;
                }
              Scheduler.Cycles += (CPUTiming.FetchCycles(0x02064720, 1, true) + CPUTiming.FetchCycles(0x02064740, 10, true));
              Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064764);
              // R1 keeps this base for both the +32 clear and the +100 load used as the call
              // argument.
              ctx.R1 = 0x0219C078 /* 35242104 -> r1 (lit) */;
                ctx.R0 = 0 /* 0x0 */;
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                ctx.R2 = 1 /* 0x1 */;
              Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02064768);
              ctx.R0 = 0x0219CA2C /* 35244588 -> r0 (lit) */;
              {
                // The shift turns 1 into 0x100. C takes bit 24 of the old value, which is 0 for 1,
                // so C ends false.
                uint _val = ctx.R2;
                uint _res = _val << 8;
                ctx.C = ((_val >> (int)(32 - 8)) & 1) != 0;
                ctx.R2 = _res;
              }
                Memory.Write32(ctx.R0 + 12, ctx.R2);
                ctx.R0 = Loads.Word(ctx.R1 + 100);
                ctx.R1 = 0xE /* 0xE */;
              {
                uint _val = ctx.R1;
                ctx.N = (((int)_val) < 0);
                ctx.Z = _val == 0;
              }
              Scheduler.Cycles += CPUTiming.JumpCycles(0x020272A4, true);
              // Bit 0 of 0x02064755 marks a Thumb return, and the cleared address is
              // Label_02064754.
              ctx.R14 = 0x02064755;
              // If the callee starts unwinding and TryResumeAt does not accept 0x02064754, the
              // method returns at once without popping its frame.
              Recomp.PushActiveCall(0x02064754);
              Funcs.FUN_020272A4(ctx);
              Recomp.PopActiveCall();
              if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064754)) return;
              Label_02064754:
            {
              Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02064740, 1, true));
              uint _addr = ctx.R13;
              ctx.R3 = Memory.Read32(_addr + 0);
              uint _v1 = Memory.Read32(_addr + 4);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
              ctx.R13 = _addr + 8;
              // The popped LR word acts as the new PC. Bit 0 selects the Thumb state and also
              // feeds the jump cost.
              uint t_hijack = _v1;
              Scheduler.Cycles += CPUTiming.JumpCycles(t_hijack, (t_hijack & 1) != 0);
              if ((t_hijack & ~1u) != __lr)
              {
                switch (t_hijack & ~1u)
                {
                  case 0x02064756: goto Label_02064756;
                  case 0x02064762: goto Label_02064762;
                }

                // The unsigned subtraction wraps any address below 0x0206473A to a large value. As
                // a result, only targets from 0x0206473A up to 0x0206476B throw; for example,
                // 0x02064740 throws, while 0x02064800 is treated as an outside jump.
                if ((t_hijack & ~1u) - 0x0206473A < 0x32)
                  throw Recomp.JumpError("FUN_02064738", 0x02064754, t_hijack);
                  // IndirectJump runs the foreign target, then TailJump reconciles the LR read
                  // here with the caller's address saved at entry.
                  uint ___lr_hijack = ctx.R14;
                Recomp.IndirectJump(ctx, t_hijack);
                Recomp.TailJump(ctx, ___lr_hijack, __lr);
              }
              // CPSR bit 5 (Thumb state) is copied from bit 0 of the return address.
              ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((t_hijack) & 1u) << 5), 0xff);
              return;
            }
              Label_02064756:
              Scheduler.Cycles += (CPUTiming.FetchCycles(0x02064740, 4, true) + CPUTiming.ReadWordCycles(0x02064764));
              ctx.R0 = 0x0219C078 /* 35242104 -> r0 (lit) */;
                ctx.R1 = Loads.Word(ctx.R0 + 32);
                {
                  // The check is a signed compare that skips the store when the word is at most
                  // 12. For example, 20 is rewritten as 12, while 12, 5 or -3 are left alone.
                  uint _lhs = ctx.R1;
                  uint _rhs = 12 /* 0xC */;
                  uint _r = _lhs - _rhs;
                  ctx.N = ((int)_r) < 0;
                  ctx.Z = _r == 0;
                  ctx.C = _lhs >= _rhs;
                  ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _r)) >> 31 != 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                  Scheduler.Cycles += CPUTiming.JumpCycles(0x02064762, true);
                  goto Label_02064762;
                }
              Scheduler.Cycles += (CPUTiming.FetchCycles(0x02064740, 1, true) + CPUTiming.FetchCycles(0x02064760, 1, true));
              {
                // The immediate load also sets N and Z from 12, as a flag-setting move does.
                uint _r = 0xC /* 0xC */;
                ctx.N = (((int)_r) < 0);
                ctx.Z = _r == 0;
                ctx.R1 = _r;
              }
                Memory.Write32(ctx.R0 + 32, ctx.R1);
              // Both outcomes of the capping path meet here and restore R3 and the return address
              // from the frame pushed at entry.
              Label_02064762:
            {
              Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02064760, 1, true));
              uint _addr = ctx.R13;
              ctx.R3 = Memory.Read32(_addr + 0);
              uint _v1 = Memory.Read32(_addr + 4);
              Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
              ctx.R13 = _addr + 8;
              uint t_hijack = _v1;
              Scheduler.Cycles += CPUTiming.JumpCycles(t_hijack, (t_hijack & 1) != 0);
              if ((t_hijack & ~1u) != __lr)
              {
                switch (t_hijack & ~1u)
                {
                  case 0x02064756: goto Label_02064756;
                  case 0x02064762: goto Label_02064762;
                }

                // The range check is the same as the one in the first exit, but errors report
                // 0x02064762 as the jump site.
                if ((t_hijack & ~1u) - 0x0206473A < 0x32)
                  throw Recomp.JumpError("FUN_02064738", 0x02064762, t_hijack);
                  uint ___lr_hijack = ctx.R14;
                Recomp.IndirectJump(ctx, t_hijack);
                Recomp.TailJump(ctx, ___lr_hijack, __lr);
              }
              // The Thumb bit in the CPSR follows bit 0 of the popped return address.
              ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((t_hijack) & 1u) << 5), 0xff);
              return;
            }
            }
            public static void FUN_0206476C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206476C);
                uint __lr = ctx.R14 & ~1u;
                // The body below runs unless a pending resume targets Label_02064778, which jumps
                // straight into the loop.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02064778)) {
              Scheduler.Cycles += CPUTiming.FetchCycles(0x02064760, 4, true);
              Recomp.NoteBlock(ctx, 0x0206476C);
              if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0206476C);
              Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206477C);
              ctx.R0 = 0x0219C078 /* 35242104 -> r0 (lit) */;
                // R0 is reused, first as the base address and then as the loaded +32 word.
                ctx.R0 = Loads.Word(ctx.R0 + 32);
                {
                  uint _lhs = ctx.R0;
                  uint _rhs = 0 /* 0x0 */;
                  uint _r = _lhs - _rhs;
                  ctx.Z = _r == 0;
                  ctx.C = _lhs >= _rhs;
                  ctx.V = ((_lhs ^ _rhs) & (_lhs ^ _r)) >> 31 != 0;
                }
                // A zero word goes to Label_02064778, which returns 0. Any other value falls
                // through and returns 1.
                if (ctx.Z)
                {
                  Scheduler.Cycles += CPUTiming.JumpCycles(0x02064778, true);
                  goto Label_02064778;
                }
              Scheduler.Cycles += CPUTiming.FetchCycles(0x02064760, 2, true);
              {
                uint _r = 1 /* 0x1 */;
                ctx.N = (((int)_r) < 0);
                ctx.Z = _r == 0;
                ctx.R0 = _r;
              }
              // This routine pushes no frame, so it returns through R14 directly instead of
              // through a popped stack word.
              uint t_hijack = ctx.R14;
              Scheduler.Cycles += CPUTiming.JumpCycles(t_hijack, (t_hijack & 1) != 0);
              if ((t_hijack & ~1u) != __lr)
              {
                if ((t_hijack & ~1u) == 0x02064778)
                  goto Label_02064778;

                // The guarded span is 0x0206476E through 0x0206477F. Any address below it wraps
                // high and counts as an outside jump.
                if ((t_hijack & ~1u) - 0x0206476E < 0x12)
                  throw Recomp.JumpError("FUN_0206476C", 0x02064776, t_hijack);
                  uint ___lr_hijack = ctx.R14;
                Recomp.IndirectJump(ctx, t_hijack);
                Recomp.TailJump(ctx, ___lr_hijack, __lr);
              }
              // The Thumb bit is taken from the current R14, which here equals t_hijack.
              ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14) & 1u) << 5), 0xff);
              return;
            }
              // The loop allows a return target equal to this label to re-run the zero-return
              // block through continue, without nesting gotos.
              Label_02064778:
              while (true)
              {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02064760, 2, true);
                {
                  uint _r = 0 /* 0x0 */;
                  ctx.N = (((int)_r) < 0);
                  ctx.Z = _r == 0;
                  ctx.R0 = _r;
                }
                uint t_hijack = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t_hijack, (t_hijack & 1) != 0);
                // A return to the caller's own address leaves the loop normally and goes on to the
                // CPSR update.
                if ((t_hijack & ~1u) == __lr)
                  break;
                if ((t_hijack & ~1u) == 0x02064778)
                  continue;

                if ((t_hijack & ~1u) - 0x0206476E < 0x12)
                  throw Recomp.JumpError("FUN_0206476C", 0x0206477A, t_hijack);
                  uint ___lr_hijack = ctx.R14;
                Recomp.IndirectJump(ctx, t_hijack);
                Recomp.TailJump(ctx, ___lr_hijack, __lr);
                // After the tail jump, the loop exits and the Thumb bit is updated from R14, as on
                // the normal path.
                break;
              }
              ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14) & 1u) << 5), 0xff);
              return;
            }
        }
    }
}
